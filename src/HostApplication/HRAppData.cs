/*
 * Holds per-application settings: name, variant, PIN requirement and submenu id can be set freely,
 * while the online keep-alive flag is fixed in the constructor and exposed read-only.
 */
using ZTConfiguration;

namespace IxmeTia.HostApplication
{
    public class HRAppData
    {
        private bool onlineKeepAlive = false;


        public string ApplicationName
        {
            get;
            set;
        }

        public int Variant
        {
            get;
            set;
        }

        public bool OnlineKeepAlive
        {
            get
            {
                return onlineKeepAlive;
            }
        }

        public bool NeedPin
        {
            get;
            set;
        }

        public SubMenuID SubMenu { get; set; }


        public HRAppData(bool OnlineKeepAlive)
        {
            this.onlineKeepAlive = OnlineKeepAlive;
        }
    }
}
