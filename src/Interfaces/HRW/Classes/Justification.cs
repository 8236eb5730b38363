/*
 * Maps a justification's code, description, type and annotation from JSON. It also loads the
 * justification list into an HRWTransaction. GetJustifications returns the transaction unchanged
 * when it already holds justifications, and otherwise calls the "hfws_fjustifications" service. On
 * success it stores the downloaded list in that transaction, creating one if needed.
 * JustificationJson is the shape the service response is read into.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

using CommonUtilities;
using ZTUtilities.WebServiceHandling;
using ZTUtilities.Utility;

using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.HRW.Classes
{
	public class Justification
	{
		#region properties

		private string _idJustification;
		private string _description;
		private string _idType;
        private string _annotation;

        [JsonProperty(PropertyName = "idcode")]
        public string IdJustification
        {
            get 
            { 
                return _idJustification; 
            }
            set 
            {
                _idJustification = value;
            }
        }
        
        [JsonProperty(PropertyName = "desc")]
        public string Description
        {
            get 
            { 
                return _description; 
            }
            set 
            {
                _description = value;
            }
        }

        [JsonProperty(PropertyName = "idtype")]
        public string IdType
        {
            get 
            { 
                return _idType; 
            }
            set 
            {
                _idType = value;
            }
        }

        [JsonProperty(PropertyName = "annotation")]
        public string Annotation
        {
            get
            {
                // Every read turns the &quot; entity into a literal double quote, so say
                // &quot;hi&quot; reads as say "hi". The field itself keeps the entity, and null
                // stays null.
                return _annotation == null ? null : _annotation.Replace("&quot;", "\"");
            }
            set
            {
                _annotation = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reuses the transaction only when its Justifications list is already set. A transaction
        /// with a null list keeps its other content and gets only the list downloaded.
        /// </summary>
        internal static ZTWBSResponse<HRWTransaction> GetJustifications(HRWTransaction data, Login loginData, YearMonth yearMonth)
        {
            if ((data != null) && (data.Justifications != null))
            {
                return new ZTWBSResponse<HRWTransaction>(StatusValues.OK, 0, String.Empty, data);
            }

            var wbsClient = new WBSClientJsonHRWMobile<JustificationJson>("hfws_fjustifications");
            var wbsResponse = wbsClient.RunWbsHRWMobile(loginData);

            // On failure the caller's data goes back untouched (possibly null), together with the
            // error status, code and message.
            if ((int)wbsResponse.Status > 0)
            {
                return new ZTWBSResponse<HRWTransaction>(
                                                            wbsResponse.Status,
                                                            wbsResponse.ErrorCode,
                                                            wbsResponse.Message,
                                                            data);
            }

            // A null transaction is created only after a successful call, so failures never
            // produce an empty transaction. Only a new transaction takes the month: on a held one
            // YearMonth tags its cached anomalies and time card, which the justifications do not
            // replace.
            if (data == null)
            {
                data = new HRWTransaction();
                data.YearMonth = yearMonth;
            }

            // Overwrites any list data held, and the same transaction instance is returned. The
            // caller therefore sees the change even without using the returned value.
            data.Justifications = wbsResponse.DataContent.Justifications;

            return new ZTWBSResponse<HRWTransaction>(StatusValues.OK, 0, String.Empty, data);
        }

        #endregion
    }
    
    /// <summary>
    /// Response shape for the justifications service, read from the "justifications" key.
    /// </summary>
    public class JustificationJson : WBSClientJson.HRJsonObject
    {
        private List<Justification> _justifications;
        [JsonProperty(PropertyName = "justifications")]
        public List<Justification> Justifications
        {
            get 
            { 
                return _justifications; 
            }
            set 
            {
                _justifications = value;
            }
        }
    }
}
