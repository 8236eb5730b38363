/*
 * Models one personal request as deserialized from the HRW mobile web service, and holds the
 * static helpers that show, fetch and cache these requests. The two status helpers turn a
 * HRWRequestStatus into a localized label and a colour string. DeleteRequest calls the delete
 * service only when the request's delete flag is set. The GetPersonalRequests overloads return a
 * previously downloaded PersonalRequestJson when it can serve the call. Otherwise they fetch from
 * the view service, and the status-filtered overload merges the fetched requests into the cached
 * list by IdRequest.
 */
using CommonUtilities.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using IxmeTia.WBSClientJson;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HRW.Classes
{
    /// <summary>
    /// PersonalRequest
    /// </summary>
    public class PersonalRequest
    {
        private double _idRequest;
        private HRWRequestStatus _requestStatus;
        private string _description;
        private DateTime _dateStart;
        private DateTime _dateEnd;
        private string _period;
        private string _reason;
        private string _noteApp;
        private bool _flagDelete;

        /// <summary>
        /// Retrieves RequestStatusDescriptionLocalized.
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public static string RequestStatusDescriptionLocalized(HRWRequestStatus Status)
        {
            // Each of the four known statuses maps to its own localization key under the "HRW"
            // section, with an English text passed as the third argument.
            switch (Status)
            {
                case HRWRequestStatus.att:
                    return Localize.GetStringLocalized("HRW", "pendingRequests", "Pending");
                case HRWRequestStatus.app:
                    return Localize.GetStringLocalized("HRW", "approvedRequests", "Approved");
                case HRWRequestStatus.res:
                    return Localize.GetStringLocalized("HRW", "deniedRequests", "Denied");
                case HRWRequestStatus.can:
                    return Localize.GetStringLocalized("HRW", "deletedRequests", "Deleted");
            }
            // Any other HRWRequestStatus value gets an empty label rather than an exception.
            return string.Empty;
        }

        /// <summary>
        /// Retrieves RequestStatusColor.
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public static string RequestStatusColor(HRWRequestStatus Status)
        {
            // Each of the four known statuses has a fixed colour string, and any other value falls
            // through to the grey-like default below, so callers always get a non-empty string.
            switch (Status)
            {
                case HRWRequestStatus.att:
                    return "#F0-A3-0A";
                case HRWRequestStatus.app:
                    return "#60-A9-17";
                case HRWRequestStatus.res:
                    return "#E5-14-00";
                case HRWRequestStatus.can:
                    return "#00-00-00";
            }
            return "#80-80-80";
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("idreq")]
        [JsonConverter(typeof(DoubleConverter_AllowNotValid))]
        public double IdRequest
        {
            get
            {
                return _idRequest;
            }
            set
            {
                _idRequest = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("status"), JsonConverter(typeof(HRWStatusConverter))]
        public HRWRequestStatus HRWRequestStatus
        {
            get
            {
                return _requestStatus;
            }
            set
            {
                _requestStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("desc")]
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

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("datestart"), JsonConverter(typeof(DateTimeConverter_AllowNotValid))]
        public DateTime DateStart
        {
            get
            {
                return _dateStart;
            }
            set
            {
                _dateStart = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("dateend"), JsonConverter(typeof(DateTimeConverter_AllowNotValid))]
        public DateTime DateEnd
        {
            get
            {
                return _dateEnd;
            }
            set
            {
                _dateEnd = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("period")]
        public string Period
        {
            get
            {
                return _period;
            }
            set
            {
                _period = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("reason")]
        public string Reason
        {
            get
            {
                // The stored text is kept raw and every "&quot;" entity is turned back into a
                // double quote on read. Because the JsonProperty sits on this property,
                // serializing also emits the replaced text. A null reason stays null.
                return _reason?.Replace("&quot;", "\"");
            }
            set
            {
                _reason = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("noteapp")]
        public string NoteApp
        {
            get
            {
                // Like Reason, the raw note is kept and "&quot;" is replaced on each read, and
                // null passes through unchanged.
                return _noteApp?.Replace("&quot;", "\"");
            }
            set
            {
                _noteApp = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PersonalRequest"/>
        /// </summary>
        [JsonProperty("flcan")]
        [JsonConverter(typeof(BooleanConverter_AllowNotValid))]
        public bool FlagAllowDelete
        {
            get
            {
                return _flagDelete;
            }
            set
            {
                _flagDelete = value;
            }
        }

        /// <summary>
        /// Runs the wbs that deletes this request, if it can be deleted.
        /// </summary>
        /// <param name="loginData"></param>
        /// <returns></returns>
        public ZTWBSResponse<object> DeleteRequest(Login loginData)
        {
            // The flag comes from the "flcan" JSON field. When it is false, no service call is
            // made and an application error with code 0 and a localized message is returned.
            if (!_flagDelete)
            {
                return new ZTWBSResponse<object>(StatusValues.AppErrorResponse, 0, Localize.GetStringLocalized("HRW", "requestNotDeletable", "Request cannot be deleted"));
            }

            var wbsClient = new WBSClientJsonHRWMobile<HRJsonObject>
                ("hfws_fdeletepersonalreq");

            // Only the request id is sent. The service's status, error code and message are copied
            // into the returned response, and any data it returned is dropped.
            var resp = wbsClient.RunWbsHRWMobile(loginData, _idRequest);

            return new ZTWBSResponse<object>(resp.Status, resp.ErrorCode, resp.Message);
        }

        /// <summary>
        /// GetPersonalRequests
        /// </summary>
        /// <param name="previous"></param>
        /// <param name="loginData"></param>
        /// <returns></returns>
        internal static ZTWBSResponse<PersonalRequestJson> GetPersonalRequests(PersonalRequestJson previous, Login loginData)
        {
            // Any non-null previous result counts as a full cache hit here: it is returned as Good
            // without contacting the service, whatever statuses it holds.
            if (previous != null)
            {
                return new ZTWBSResponse<PersonalRequestJson>(StatusValues.Good, 0, string.Empty, previous);
            }
            var wbsClient = new WBSClientJsonHRWMobile<PersonalRequestJson>("hfws_fviewpersonalreq");
            // The three empty arguments ask the view service for requests with no filter, and its
            // response is returned as is, including errors.
            var resp = wbsClient.RunWbsHRWMobile(loginData, string.Empty, string.Empty, string.Empty);
            return resp;
        }

        /// <summary>
        /// GetPersonalRequests
        /// </summary>
        /// <param name="previous"></param>
        /// <param name="loginData"></param>
        /// <param name="statusToDownload"></param>
        /// <returns></returns>
        internal static ZTWBSResponse<PersonalRequestJson> GetPersonalRequests(PersonalRequestJson previous, Login loginData, HRWRequestStatus statusToDownload)
        {
            if (previous != null)
            {
                // The service is skipped when the cached list is already complete, or when this
                // status was fetched before and recorded by SetDownloadedStatus.
                if (previous.IsListCompleted() || previous.IsListDownloadedByType(statusToDownload))
                {
                    return new ZTWBSResponse<PersonalRequestJson>(StatusValues.Good, 0, string.Empty, previous);
                }
            }
            var wbsClient = new WBSClientJsonHRWMobile<PersonalRequestJson>("hfws_fviewpersonalreq");
            // The status filter is sent as the enum member's name (for example "app" for
            // approved), in the third argument.
            var resp = wbsClient.RunWbsHRWMobile(loginData, string.Empty, string.Empty, statusToDownload.ToString());
            // Statuses ordered after Good count as failures. The old cache, which may be null,
            // goes back with the error so callers keep what they had.
            if (resp.Status > StatusValues.Good)
            {
                return new ZTWBSResponse<PersonalRequestJson>(resp.Status, resp.ErrorCode, resp.Message, previous);
            }
            if (previous == null)
            {
                // On a first download the cache starts as an empty list, so the merge below can
                // treat both cases the same way.
                previous = new PersonalRequestJson { Requests = new List<PersonalRequest>() };
            }
            int i;
            foreach (var req in resp.DataContent.Requests)
            {
                // The merge works by IdRequest. For example, if the cache holds ids 1 and 2 and
                // the service returns 2 and 3, entry 2 is replaced by the fresh copy and 3 is
                // appended, giving 1, 2, 3.
                if (previous.Requests.Exists(r => r.IdRequest == req.IdRequest))
                {
                    i = previous.Requests.FindIndex(r => r.IdRequest == req.IdRequest);
                    previous.Requests[i] = req;
                }
                else
                {
                    previous.Requests.Add(req);
                }
            }
            // Recording the status here is what lets a later call with the same status take the
            // cached path above.
            previous.SetDownloadedStatus(statusToDownload);
            return new ZTWBSResponse<PersonalRequestJson>(StatusValues.Good, 0, string.Empty, previous);
        }
    }
}
