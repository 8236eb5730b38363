/*
 * Runs two PIN operations against the web application registered as WebApp.ERM. RunChangePin
 * encrypts the old and new PINs, calls the base service, parses the reply, and logs the request at
 * ERROR or INFO depending on whether parsing succeeded. CheckValidPin sends the encrypted PIN to
 * an alert service. On newer service versions it first reads the documents so it can use a real
 * alert id. A not-found notification counts as success, and an invalid-code reply also marks the
 * login's PIN as invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZTTransactions.Classes;
using CommonUtilities;
using ZTUtilities.WebServiceHandling;
using ZTExtWebServiceClient;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;

namespace IxmeTia.Interfaces.ERM.Classes
{
    //****************************************************************************
    class WBSPin : WBSClient
    {
        //===========================================================================
        public WBSPin() :
            base(ApplicationInfoDictionary.GetWebAppPath(WebApp.ERM), "usws_bchangepin", "ERMMobile")
        { }   // WBSPin


        //===========================================================================
        public ZTWBSResponse<object> RunChangePin(Login loginData, string oldPin, string newPin)
        {
            // The same encryptor is applied to both PINs, and only the encrypted forms are sent,
            // after the session context.
            string OldEncryptedPin = PasswordEncryptor.Encrypt(oldPin);
            string NewEncryptedPin = PasswordEncryptor.Encrypt(newPin);
            ZTWBSResponse<string> outDataString = base.RunWbs(loginData.SPContext,
                                                              OldEncryptedPin, NewEncryptedPin);
            // A service failure is passed on with its original status, error code and message,
            // repackaged as an untyped response.
            if (outDataString.Status != StatusValues.Success)
                return new ZTWBSResponse<object>(outDataString.Status,
                                                 outDataString.ErrorCode,
                                                 outDataString.Message);
            try
            {
                string msg;
                List<string> parsedData;
                // An unparsable reply is logged at ERROR with the raw content and returned as
                // ErrorContent with code 0 and the parser's message. A parsed reply is logged at
                // INFO and returned as Success with that message.
                if (!ParseTotemStyleResponseMessage(outDataString.DataContent, out msg, out parsedData))
                {
                    LogWriter.WriteLogEntryServletRequest(LogLevel.ERROR, outDataString.DataContent, outDataString.DataContent,
                        _wbsUrl, _wbsBeginMethod.GetParameters(), _logWbsParams.ToArray());
                    return new ZTWBSResponse<object>(StatusValues.ErrorContent, 0, msg);
                }
                else
                {
                    LogWriter.WriteLogEntryServletRequest(LogLevel.INFO, outDataString.DataContent, outDataString.DataContent,
                              _wbsUrl, _wbsBeginMethod.GetParameters(), _logWbsParams.ToArray());

                    return new ZTWBSResponse<object>(StatusValues.Success, 0, msg);
                }
            }
            catch (WBSRowParseException exWbsRowParse)
            {
                // A row parse exception becomes a ParseError response carrying the exception; any
                // other exception reaches the caller.
                return new ZTWBSResponse<object>(StatusValues.ParseError, exWbsRowParse);
            }
        }   // RunChangePin

        //===========================================================================
        public static ZTWBSResponse<object> CheckValidPin(Login loginData, string pin)
        {
            // This fixed alert id is sent unless a document supplies one, which is always the case
            // below the version threshold.
            string notificationId = "??????????";

            // A partire dalla versione 6.9.1 WBS ALERT ritorna { "stato":"<NUMERO-DOC> documenti trovati.","docs":[{"codAlert":"", ...
            // e l'INPUT è diventato "idAlert":["",""] (tipo di dato array)
            if (ApplicationInfoDictionary.GetApplicationInfo(WebApp.ERM).NormalizedVersion.CompareTo(
               "060901") >= 0)
            {
                // A failed document lookup ends the check with its status. Otherwise, when at
                // least one document exists, the first one's AlertId replaces the fixed id; with
                // none, the fixed id stays.
                var resultBrowsing = Document.GetAllDocuments(null, loginData);
                if (resultBrowsing.Status != StatusValues.Success)
                    return new ZTWBSResponse<object>(resultBrowsing.Status,
                                                     resultBrowsing.ErrorCode,
                                                     resultBrowsing.Message);
                if (resultBrowsing.DataContent.Docs.Count > 0)
                    notificationId = resultBrowsing.DataContent.Docs[0].AlertId;
            }

            WBSClientJsonERMMobile<Document> wbs = new WBSClientJsonERMMobile<Document>();

            // The PIN is encrypted again here and sent together with the Cedolino_Standard type
            // (3, as a double) and the chosen alert id.
            var info = wbs.RunAlertsWbs(loginData, (double)DocumentType.Cedolino_Standard, PasswordEncryptor.Encrypt(pin), notificationId);

            // A NOTIFICATION_NOT_FOUND code, with a status at or below ErrorContent in
            // StatusValues order, is turned into Success with code 0 and an empty message.
            if (info.Status <= StatusValues.ErrorContent && info.ErrorCode == (int)StatusCodes.NOTIFICATION_NOT_FOUND)
                return new ZTWBSResponse<object>(StatusValues.Success, 0, string.Empty);
            else
            {
                // An invalid notification code sets the login's PinStatus as a side effect; the
                // service response is still returned unchanged.
                if (info.ErrorCode == (int)StatusCodes.NOTIFICATION_CODE_INVALID)
                    loginData.PinStatus = PinStatus.ErmMobInvalid;

                return new ZTWBSResponse<object>(info.Status,info.ErrorCode,info.Message);
            }
        }   // CheckValidPin
    }   // WBSPin
}
