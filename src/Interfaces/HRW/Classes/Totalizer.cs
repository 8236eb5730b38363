/*
 * Models one totalizer entry from the HRW mobile JSON reply, with the month text, description,
 * value and unit, and derives the year and month from the month text. GetTotalizers reuses an
 * already loaded TotalizersJson when given one and otherwise calls the "hfws_ftotalizers" web
 * function, passing on its data or its error.
 */
using System;
using System.Linq;
using CommonUtilities;
using Newtonsoft.Json;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HRW.Classes {
    public class Totalizer {
        private const char YEAR_MONTH_SEPARATOR = '-';

        private string _monthDesc;
        [JsonProperty("month")]
        public string MonthDesc {
            get { return _monthDesc; }
            set { this._monthDesc = value; }
        }
        private string _description;
        [JsonProperty("desc")]
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
        private string _formattedValue;
        [JsonProperty("formattedValue")]
        public string FormattedValue {
            get { return _formattedValue; }
            set { _formattedValue = value; }
        }

        private decimal _value;
        [JsonProperty("value")]
        public decimal Value {
            get { return _value; }
            set { _value = value; }
        }
        private string _unit;
        [JsonProperty("unit")]
        public string Unit {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// restituisce il numero del mese
        /// <para>ATTENZIONE: se il mese non contiene il separatore allora viene ritornato "-1"</para>
        /// </summary>
        public int Month {
            get {
                // The text before the first '-' is read as the year and the text after it as the
                // month; any further parts are ignored, and a non-numeric part makes int.Parse
                // throw.
                if(_monthDesc.Contains(YEAR_MONTH_SEPARATOR))
                    return int.Parse(_monthDesc.Split(YEAR_MONTH_SEPARATOR)[1]);
                else
                    return -1;
            }
        
        }

        /// <summary>
        /// restituisce l'anno
        /// <para>ATTENZIONE: se il mese non contiene il separatore allora viene ritornato "-1"</para>
        /// </summary>
        public int Year {
            get {
                if(_monthDesc.Contains(YEAR_MONTH_SEPARATOR)) 
                    return int.Parse(_monthDesc.Split(YEAR_MONTH_SEPARATOR)[0]);
                else
                    return -1;
            }
        }
        /// <summary>
        /// restituisce un oggetto di tipo YearMonth
        /// </summary>
        public YearMonth YearMonth {
            // Without a separator both parts are -1 and are passed as such to YearMonth.
            get { return new YearMonth(this.Year, this.Month); }
        }

        internal static ZTWBSResponse<TotalizersJson> GetTotalizers(TotalizersJson previousTotalizers, Login loginData) {
            // A non-null previous result is returned with status OK and no web call.
            if(previousTotalizers != null)
                return new ZTWBSResponse<TotalizersJson>(StatusValues.STATUS_OK, 0, string.Empty, previousTotalizers);

            string functionName = "hfws_ftotalizers";
            var wbsClient = new WBSClientJsonHRWMobile<TotalizersJson>(functionName);
            ZTWBSResponse<TotalizersJson> wbsResponse = wbsClient.RunWbsHRWMobile(loginData, string.Empty, string.Empty);
            // Any status above STATUS_OK counts as failure, so the status, error code and message
            // are copied without data; otherwise the content is returned with status OK and error
            // code 0.
            if(wbsResponse.Status > StatusValues.STATUS_OK)
                return new ZTWBSResponse<TotalizersJson>(wbsResponse.Status, wbsResponse.ErrorCode, wbsResponse.Message);
            else
                return new ZTWBSResponse<TotalizersJson>(StatusValues.STATUS_OK, 0, string.Empty, wbsResponse.DataContent);
        }
    }
}
