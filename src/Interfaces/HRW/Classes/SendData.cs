/*
 * Sends an HR justification or a time entry to a JSON web service and reduces the reply to a
 * status, error code and message. SendRequest picks the call from the numeric justification type.
 * Both private senders look up request flags for the entry's type id, format dates and times as
 * text, and turn the notice booleans into S or N.
 */
using IxmeTia.WBSClientJson;
using CommonUtilities.ExtensionMethods;
using System;
using ZTUtilities.WebServiceHandling;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.HRW.Classes
{
    public class SendData
    {
        internal static ZTWBSResponse<dynamic> SendRequest(Login loginData, string idJustification, string justificationType, JustifyDataEntry dataEntry, string idAnomaly)
        {
            // int.Parse throws on a non-numeric type. Types below 900 go to the justification
            // call, so 120 goes to SendJustify while 900 goes to SendTime, which ignores
            // idJustification and idAnomaly.
            if (int.Parse(justificationType) < 900)
            {
                return SendJustify(loginData, dataEntry.TypeId, idJustification, dataEntry.DateStart, dataEntry.DateEnd,
                    dataEntry.TimeStart, dataEntry.TimeEnd, dataEntry.Quantity, dataEntry.Reason, idAnomaly);
            }
            return SendTime(loginData, dataEntry.TypeId, dataEntry.DateStart, dataEntry.TimeStart, dataEntry.Reason);
        }

        private static ZTWBSResponse<dynamic> SendJustify(Login loginData, HRWTypeID requestType, string idJustification, DateTime dateStart, DateTime dateEnd, TimeSpan timeStart, TimeSpan timeEnd, double quantity, string reason, string idAnomaly)
        {
            RequestWebserviceFlags flags = HRWRequestTypes.GetFlagsByRequestType(requestType);
            WBSClientJsonHRWMobile<HRJsonObject> wbs = new WBSClientJsonHRWMobile<HRJsonObject>("hfws_fsendjustify");
            // Arguments are passed by position in this order: id, start and end dates as
            // yyyy-MM-dd, start and end times, quantity, reason, the two S/N notice flags, the
            // day-part flags and the anomaly id.
            var response = wbs.RunWbsHRWMobile(loginData,
                idJustification,
                dateStart.ToString("yyyy-MM-dd"),
                dateEnd.ToString("yyyy-MM-dd"),
                CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(timeStart, "HH:mm"),
                CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(timeEnd, "HH:mm"),
                quantity,
                reason,
                flags.PreNot ? "S" : "N",
                flags.PostNot ? "S" : "N",
                flags.AllDay,
                flags.Morning,
                flags.Afternoon,
                flags.PeriodHours,
                idAnomaly
            );

            // A positive status is passed through with its error code. Anything else becomes OK
            // with code 0, keeping only the service message and dropping any returned payload.
            if(response.Status > 0)
                return new ZTWBSResponse<dynamic>(response.Status, response.ErrorCode, response.Message);

            return new ZTWBSResponse<dynamic>(ZTUtilities.WebServiceHandling.StatusValues.OK, 0, response.Message);
        }

        private static ZTWBSResponse<dynamic> SendTime(Login loginData, HRWTypeID requestType, DateTime date, TimeSpan time, string reason)
        {
            RequestWebserviceFlags flags = HRWRequestTypes.GetFlagsByRequestType(requestType);

            WBSClientJsonHRWMobile<HRJsonObject> wbs = new WBSClientJsonHRWMobile<HRJsonObject>("hfws_fsendtime");
            // Sends the Towards flag with a single date and time, with no range, quantity or
            // day-part flags.
            ZTWBSResponse<HRJsonObject> response = wbs.RunWbsHRWMobile(loginData, flags.Towards, date.ToString("yyyy-MM-dd"), CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(time, "HH:mm"), reason, flags.PreNot ? "S" : "N", flags.PostNot ? "S" : "N");

            if (response.Status > 0)
                return new ZTWBSResponse<dynamic>(response.Status, response.ErrorCode, response.Message);

            return new ZTWBSResponse<dynamic>(ZTUtilities.WebServiceHandling.StatusValues.OK, 0, response.Message);
        }

    }
}
