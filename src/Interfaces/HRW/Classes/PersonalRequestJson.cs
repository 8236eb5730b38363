/*
 * Holds downloaded personal requests against a download cap of 50. It also records, for each
 * request status, whether that status's full list has been downloaded. SetDownloadedStatus sets
 * that flag, and the counting methods read it. They use it to tell a real count from one that may
 * be cut off by the cap. GetNumberDescriptionByType turns this into a count string or "?".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeTia.Interfaces.HRW.Classes
{
	public class PersonalRequestJson : WBSClientJson.HRJsonObject
    {
        private const int MAX_DOWNLOADABLE_REQUESTS = 50; // hardCoded value
        private List<PersonalRequest> _requests;

        /// <summary>
        /// A status missing from the dictionary reads as not downloaded, and no method ever clears
        /// an entry.
        /// </summary>
        private Dictionary<HRWRequestStatus, bool> fullListsDownloaded = new Dictionary<HRWRequestStatus, bool>();

        [JsonProperty(PropertyName = "request")]
        public List<PersonalRequest> Requests
        {
            get
            {
                return _requests;
            }
            set
            {
                _requests = value;
            }
        }

        /// <summary>
        /// With variant 1 or more, it shows "?" in two cases: when the whole list has reached 50
        /// and this status isn't marked downloaded, or when this status alone has 50. For example,
        /// 50 requests with 3 of status X show "?" until SetDownloadedStatus(X), then "3". A
        /// variant below 1 always gives the plain count.
        /// </summary>
        public string GetNumberDescriptionByType(HRWRequestStatus status, int variant)
        {
            if (variant >= 1)
            {
                if (_requests.Count >= MAX_DOWNLOADABLE_REQUESTS && !IsListDownloadedByType(status))
                {
                    return "?";
                }
                else if (_requests.Count(r => r.HRWRequestStatus == status) >= MAX_DOWNLOADABLE_REQUESTS)
                {
                    return "?";
                }
            }

            return _requests.Count(r => r.HRWRequestStatus == status).ToString();
        }

        public bool IsListDownloadedByType(HRWRequestStatus status)
        {
            if (!fullListsDownloaded.ContainsKey(status))
            {
                return false;
            }

            return fullListsDownloaded[status];
        }

        /// <summary>
        /// Looks only at the count for this status, ignoring the download flags, so 49 gives true
        /// and 50 gives false.
        /// </summary>
        public bool IsListCompletedByType(HRWRequestStatus status)
        {
            return _requests.Count(r => r.HRWRequestStatus == status) < MAX_DOWNLOADABLE_REQUESTS;
        }

        /// <summary>
        /// True when an unfiltered download brought fewer than 50 requests. A list built from
        /// downloads by status is never complete, whatever its size.
        /// </summary>
        public bool IsListCompleted()
        {
            return _requests.Count < MAX_DOWNLOADABLE_REQUESTS && fullListsDownloaded.Count == 0;
        }

        /// <summary>
        /// Safe to call repeatedly, since it sets the flag to true whether or not the key exists.
        /// </summary>
        public void SetDownloadedStatus(HRWRequestStatus status)
        {
            if (!fullListsDownloaded.ContainsKey(status))
            {
                fullListsDownloaded.Add(status, true);
            }
            else
            {
                fullListsDownloaded[status] = true;
            }
        }
    }
}
