/*
 * Adds a link, a note and an image link to a generic alert, each mapped to a JSON name. Download
 * hands the link to the shared file downloader. GetAllCommunications returns the communications
 * list, either from a list the caller already holds or from the alerts web service. In both cases
 * the list comes back as a CommunicationJson wrapped in a status response.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

using ZTUtilities.WebServiceHandling;
using ZTUtilities.Utility;


using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.ERM.Classes
{
    public class Communication : GenericAlert
	{
        private string _link;
        [JsonProperty(PropertyName="link")]
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }

        private string _note;
        [JsonProperty(PropertyName = "note")]
        public string Note
        {
            get
            {
                return _note;
            }
            set
            {
                _note = value;
            }
        }

        private string _imageLink;
        [JsonProperty(PropertyName = "imageLink")]
        public string ImageLink
        {
            get
            {
                return _imageLink;
            }
            set
            {
                _imageLink = value;
            }
        }

        /// <summary>
        /// Returns whatever FileDownloader.DownloadFile reports for copying Link to destination.
        /// Link is passed as it stands, with no check here.
        /// </summary>
        public bool Download(string destination)
        {
            return FileDownloader.DownloadFile(Link, destination);
        }

        /// <summary>
        /// A non-null previous comes back at once as OK with no service call, so a caller must pass
        /// null to force a fresh download.
        /// </summary>
        public static ZTWBSResponse<CommunicationJson> GetAllCommunications(CommunicationJson previous, Login loginData)
        {
            if (previous != null)
            {
                return new ZTWBSResponse<CommunicationJson>(StatusValues.OK, 0, String.Empty, previous);
            }

            var wbsClient = new WBSClientJsonERMMobile<CommunicationJson>();
            var wbsResponse = wbsClient.RunAlertsWbs(loginData, 1, "9999", String.Empty);

            // Any status whose integer value is above zero counts as failure, and that response
            // carries the status, code and message but no data.
            if ((int)wbsResponse.Status > 0)
            {
                return new ZTWBSResponse<CommunicationJson>(
                                                            wbsResponse.Status,
                                                            wbsResponse.ErrorCode,
                                                            wbsResponse.Message);
            }

            // On success the status is rebuilt as OK with code 0 and an empty message, and the
            // service's content is passed through.
            return new ZTWBSResponse<CommunicationJson>(StatusValues.OK, 0, String.Empty, wbsResponse.DataContent);
        }
    }

    /// <summary>
    /// Deserialization shape for the alerts service, whose list arrives under the "comunicazioni"
    /// key.
    /// </summary>
    public class CommunicationJson : WBSClientJson.HRJsonObject
    {
        private List<Communication> _communications;
        [JsonProperty(PropertyName = "comunicazioni")]
        public List<Communication> Comms
        {
            get
            {
                return _communications;
            }
            set
            {
                _communications = value;
            }
        }
    }
}
