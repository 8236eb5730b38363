/*
 * Wraps a delivered document alert exchanged with a JSON web service. Download fetches the content
 * for AlertId, decodes its Base64 payload into a PDF in the app temp folder and records that path.
 * MarkAsRead flags the alert as read and returns only the status, and GetAllDocuments fetches the
 * delivered list. Each call goes through WBSClientJsonERMMobile.RunAlertsWbs with its own
 * operation code.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTUtilities;
using ZTUtilities.Logging;
using ZTUtilities.Utility;
using ZTUtilities.WebServiceHandling;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.ERM.Classes
{
    public class Document : GenericAlert
    {
        private string _link;
        [JsonProperty(PropertyName = "link")]
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        private string _fileType;
        [JsonProperty(PropertyName = "documento")]
        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        private string _base64Content;
        [JsonProperty(PropertyName = "contenuto")]
        public string Base64Content
        {
            get { return _base64Content; }
            set { _base64Content = value; }
        }

        /// <summary>
        /// The decoded content comes from response.DataContent, not from this instance, and the
        /// returned response still carries that Base64 text. Any status above Success is handed
        /// back untouched and no file is written.
        /// </summary>
        public ZTWBSResponse<Document> Download(Login loginData, string pin)
        {
            var wbsClient = new WBSClientJsonERMMobile<Document>();
            var response = wbsClient.RunAlertsWbs(loginData, OperationCode.GET_DOCUMENT_CONTENT, PasswordEncryptor.Encrypt(pin), AlertId);
            if (response.Status > StatusValues.Success)
                return response;

            try
            {
                // The name joins the local time as yyyyMMddHHmmss, an underscore and AlertId, and
                // always ends in .pdf whatever FileType says. LocalFilePath is set before the
                // write, so it keeps this path even if decoding or writing throws.
                var fileUniqueName = Path.Combine(ConstantValues.Cvd.DIR_APP_TEMP, $"{DateTime.Now:yyyyMMddHHmmss}_{AlertId}.pdf");
                LocalFilePath = fileUniqueName;
                FileUtility.CreateFileFromByteArray(fileUniqueName, Convert.FromBase64String(response.DataContent.Base64Content));
                return response;
            }
            catch (Exception ex)
            {
                return new ZTWBSResponse<Document>(ex);
            }            
        }

        public ZTWBSResponse<Object> MarkAsRead(Login loginData)
        {
            var wbsClient = new WBSClientJsonERMMobile<HRJsonObject>();
            // Passes an empty string where Download passes the encrypted PIN, and keeps only the
            // status, code and message of the reply.
            var response = wbsClient.RunAlertsWbs(loginData, OperationCode.MARK_AS_READ_ALERT, string.Empty, AlertId);
            return new ZTWBSResponse<Object>(response.Status, response.ErrorCode, response.Message);
        }

        public static ZTWBSResponse<DocumentJson> GetAllDocuments(DocumentJson previous, Login loginData)
        {
            // A non-null previous list is returned as a success without any service call, so
            // callers can reuse an earlier result.
            if (previous != null)
                return new ZTWBSResponse<DocumentJson>(StatusValues.Success, 0, string.Empty, previous);

            var wbsClient = new WBSClientJsonERMMobile<DocumentJson>();
            var response = wbsClient.RunAlertsWbs(loginData, OperationCode.GET_DELIVERED_DOCUMENTS, "9999", string.Empty);
            if (response.Status > StatusValues.Success)
                return new ZTWBSResponse<DocumentJson>(response.Status, response.ErrorCode, response.Message);

            return new ZTWBSResponse<DocumentJson>(StatusValues.Success, 0, string.Empty, response.DataContent);
        }
    }
}
