/*
 * Carries what a handler needs to open a new window: the window's type, a language string and any
 * extra arguments, all set once in the constructor and exposed read-only.
 */
using System;

namespace IxmeTia.HostApplication
{
    public class ShowWindowEventArgs : EventArgs
    {
        #region Variables

        private Type _newWindowType;
        
        private string _newWindowLanguage;

        private object[] _newWindowParams;

        #endregion //Variables

        #region Properties

        public Type NewWindowType
        {
            get
            {
                return _newWindowType;
            }
        }

        public string NewWindowLanguage
        {
            get
            {
                return _newWindowLanguage;
            }
        }

        public object[] NewWindowParams
        {
            get
            {
                return _newWindowParams;
            }
        }        

        #endregion

        #region Constructors

        /// <summary>
        /// Because the last parameter is params, callers can list the extra arguments inline; if
        /// they pass none, NewWindowParams is an empty array, and it is null only when null is
        /// passed explicitly.
        /// </summary>
        public ShowWindowEventArgs(Type newWindowType, string newWindowLanguage, params object[] newWindowParams)
        {
            _newWindowType = newWindowType;
            _newWindowLanguage = newWindowLanguage;
            _newWindowParams = newWindowParams;
        }

        #endregion
    }
}
