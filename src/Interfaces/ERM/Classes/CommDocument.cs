using CommonUtilities;
using CommonUtilities.WebServicesUtility;
using Newtonsoft.Json;
using System;
using System.IO;
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.ERM.Classes
{
    /// <summary>
    /// A company communication document received from the web service as JSON, with its content
    /// carried as base64 text and saved to a local temporary file on download.
    /// </summary>
    class CommDocument : HRJsonObject
    {
        #region Declarations
        
        private string _fileType;
        private string _base64Content;

        #endregion
        #region Properties
        [JsonProperty(PropertyName = "mimetype")]
        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        [JsonProperty(PropertyName = "payload")]
        public string Base64Content
        {
            get { return _base64Content; }
            set { _base64Content = value; }
        }
        public string LocalFilePath { get; private set; }
        #endregion

        public static ZTWBSResponse<CommDocument> Download(Login loginData, string id)
        {
            WBSClientJsonERMMobile<CommDocument> client = new WBSClientJsonERMMobile<CommDocument>("usws_fwbgetcompanycommunication");
            // Any status above NO_ERROR is returned unchanged, so DataContent is never read and no
            // file is written when the call fails.
            ZTWBSResponse<CommDocument> response = client.RunOtherWbs(loginData, id, string.Empty, 0);
            if (response.Status > StatusValues.OK)
            {
                return response;
            }
            try
            {
                // The file name is the download time, the id and the mime type used as extension,
                // e.g. 20240101093000_42.pdf, so repeated downloads of one id within the same
                // second share a path.
                response.DataContent.LocalFilePath = Path.Combine(ConstantValues.Cvd.DIR_APP_TEMP, string.Format("{0:yyyyMMddHHmmss}_{1}.{2}", DateTime.Now, id, response.DataContent.FileType));
                // Invalid base64 throws here and becomes an error response, so LocalFilePath stays
                // set to a file that was never written.
                FileUtility.CreateFileFromByteArray(response.DataContent.LocalFilePath, Convert.FromBase64String(response.DataContent.Base64Content));
                return response;
            }
            catch (Exception theExc)
            {
                return new ZTWBSResponse<CommDocument>(theExc);
            }
        }


    }
}
