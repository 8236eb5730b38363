/*
 * Fetches the upcoming dates that have menus for a canteen and subject, receiving them as strings
 * and converting each to a DateTime. A failed call is passed back with its own status, code and
 * message. A string that fails to parse ends the loop and yields an ErrorValidatingData response
 * carrying the exception text.
 */
using System;
using System.Collections.Generic;
using CommonUtilities;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3NextDates : HRJsonObject
    {
        [JsonProperty("mnuListDate")]
        public List<string> NextDatesStr { get; set; }

        public static ZTWBSResponse<List<DateTime>> GetNextDates(string language, HM3Canteen canteen, Subject subject)
        {
            WBSClientJsonHM3Mobile<HM3NextDates> client = new WBSClientJsonHM3Mobile<HM3NextDates>("hptm_fwsgetnextdates");

            ZTWBSResponse<HM3NextDates> tempResponse = client.RunWbsHM3Totem(language, canteen.Code, "S", subject.IdSubcomp, subject.IdSubject);

            if (tempResponse.Status != StatusValues.Success)
            {
                return new ZTWBSResponse<List<DateTime>>(tempResponse.Status, tempResponse.ErrorCode, tempResponse.Message);
            }

            var returnList = new List<DateTime>();

            // Convert the strings to DateTime values
            try
            {
                // A null NextDatesStr throws here too and is reported through the same catch.
                foreach (var mnuDtStr in tempResponse.DataContent.NextDatesStr)
                {
                    returnList.Add(DataParser.ParseExactDateTime(mnuDtStr, "yyyy-MM-dd", true, DateTime.Today));
                }
            }
            catch (Exception exc)
            {
                // Keeps the service's error code but swaps in a validation status, so no partial
                // list is ever returned.
                return new ZTWBSResponse<List<DateTime>>(StatusValues.ErrorValidatingData,
                                                         tempResponse.ErrorCode, exc.Message);
            }

            return new ZTWBSResponse<List<DateTime>>(StatusValues.Success, 0, string.Empty, returnList);
        }
    }
}
