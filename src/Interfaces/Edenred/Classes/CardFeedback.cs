/*
 * Builds the "FDC" detail record sent to the web service after a card update: the parameter-update
 * result, the card's progressive operation counter and the carnet list, joined by '|'. It works in
 * one direction only, since WSDeserialize throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.SmartCard;

namespace IxmeTia.Interfaces.Edenred.Classes {
    public class CardFeedback : IEdenredDetailData, IEdenredWSSerializableData {
        private const char DETAIL_SEPARATOR = '|';

        private ParameterUpdateResult _paramUpdateResult;
        public ParameterUpdateResult ParamUpdateResult {
            get { return _paramUpdateResult; }
            set { _paramUpdateResult = value; }
        }
        private uint _paramUpdateProgessiveCounter;
        public uint ParamUpdateProgressiveCounter {
            get { return _paramUpdateProgessiveCounter; }
            set { _paramUpdateProgessiveCounter = value; }
        }
        /// <summary>
        /// Created once in the constructor and never replaced: the setter copies the given items
        /// into this same list, so the getter always hands out the live list that WSSerialize
        /// writes.
        /// </summary>
        private EdenredDataList<Carnet> _carnet;
        public List<Carnet> Carnet {
            get { return _carnet; }
            set {                
                _carnet.Clear();
                _carnet.AddRange(value);                
            }
        }

        public CardFeedback() {
            _carnet = new EdenredDataList<Carnet>();
        }

        /// <summary>Vedi <seealso cref="IEdenredDetailData.DetailDataType"/></summary>
        public string DetailDataType { get { return "FDC"; } }

        /// <summary>Vedi <seealso cref="IEdenredWSSerializableData.WSDeserialize"/></summary>
        public void WSDeserialize(string dataDetail) {
            throw new NotSupportedException();
        }

        /// <summary>Vedi <seealso cref="IEdenredWSSerializableData.WSSerialize"/></summary>
        public string WSSerialize() {
            // Format indices start at 1 because {0} is the separator. Example: result value 1,
            // counter 42 and three carnets give "1|000042|03|" followed by the serialized carnets
            // and a closing '|'; the zero-padding sets a minimum width only, so 100 carnets print
            // as 100.
            return string.Format("{1}{0}{2:000000}{0}{3:00}{0}{4}{0}",
                DETAIL_SEPARATOR,
                (int)_paramUpdateResult,
                _paramUpdateProgessiveCounter,
                _carnet.Count,
                _carnet.WSSerialize());
        }

        public override string ToString() {
            return string.Format("\n\tFDC:[\n\t\tESITO DLL/C PARAMETRI = {0}\n\t\tPROGRESSIVO OPERAZIONI CARTA = {1:000000}\n\t\tESITO DLL/C CARNET = [\n\t\t\t{2}\n\t\t]\n\t]\n",
                _paramUpdateResult,
                _paramUpdateProgessiveCounter,
                string.Join("\n\t\t\t", _carnet.Select(cr => cr.ToString()).ToArray()));
        }
    }
}
