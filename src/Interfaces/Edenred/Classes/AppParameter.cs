/*
 * Reads one application parameter from a web-service detail string: the first three characters
 * become the parameter ID and the rest its content, and both are checked against
 * SmartCard_EDENRED.F0601Parameters_Coordinates, whose entry for the ID holds the expected content
 * length at index 1. Serialization is not supported.
 */
using System;
using CommonUtilities.SmartCard;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.Edenred.Operations;

namespace IxmeTia.Interfaces.Edenred.Classes {
    public class AppParameter : IEdenredWSSerializableData {
        private string _paramId;
        /// <summary>Id del parametro dell'App Utenti - 3 caratteri</summary>
        public string ParameterID {
            get { return _paramId; }
        }

        private string _paramContent;
        /// <summary>Contenuto del parametro dell'App Utenti - lunghezza variabile</summary>
        public string ParameterContent {
            get { return _paramContent; }
        }

        /// <summary>Vedi <seealso cref="IEdenredWSSerializableData.WSDeserialize"/></summary>
        public void WSDeserialize(string dataDetail) {
            if(dataDetail.Length < 4) {
                throw new EdenredDeserializeException($"Application 600 parameter: serialized data wrong length = {dataDetail.Length}. Expected > 4", dataDetail);
            }
            // The fields are assigned before validation, so if a later check throws, the object
            // keeps the rejected ID and content.
            _paramId = dataDetail.Substring(0, 3);
            _paramContent = dataDetail.Substring(3);
            if(!SmartCard_EDENRED.F0601Parameters_Coordinates.ContainsKey(_paramId)) {
                throw new EdenredDeserializeException($"Unknown Application 600 parameter {_paramId}", dataDetail);
            }
            // For example, a 10-character input yields a 7-character content, which passes only if
            // the table entry's value at index 1 is 7.
            if(SmartCard_EDENRED.F0601Parameters_Coordinates[_paramId][1] != _paramContent.Length) {
                throw new EdenredDeserializeException($"Application 600 parameter wrong length = {_paramContent.Length}. Expected = {SmartCard_EDENRED.F0601Parameters_Coordinates[_paramId][1]}", _paramContent);
            }
        }

        /// <summary>Vedi <seealso cref="IEdenredWSSerializableData.WSSerialize"/></summary>
        public string WSSerialize() {
            throw new NotSupportedException();
        }

        public override string ToString() {
            // The ID is left-aligned in a 3-character column and the content is shown in quotes.
            return string.Format("{0,-3} = \"{1}\"", _paramId, _paramContent);
        }

        public AppParameter() { }
    }
}
