/*
 * Sends one online operation for an Edenred card to the operazioneOnline SOAP method and turns the
 * reply into a ZTWBSResponse. RunEdenredWBS picks the endpoint by card type and builds the request
 * identifiers from configuration and a persisted transaction counter. It issues the call
 * asynchronously while pumping the Windows Forms message loop, and lets the operation type T
 * deserialize the reply. Server refusals, card validation failures, deserialization failures and
 * other exceptions each map to a different StatusValues code, and each outcome is logged with the
 * request parameters.
 */
using System;
using System.Windows.Forms;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.Utility;
using ZTUtilities.WebServiceHandling;
using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using ZTExtWebServiceClient.Edenred;
using CommonUtilities.SmartCard;
using IxmeTia.Interfaces.Edenred.Operations;
using IxmeTia.Interfaces.Edenred.Classes;

namespace IxmeTia.Interfaces.Edenred
{
    public class WBSClientEdenred<T> where T : EdenredOperation, new()
    {
        private const int    MACKeyIndex = 0;
        private const string MAC         = "00000000000000000000000000000000";

        /// <summary>
        /// Per-call values kept on the instance; each call overwrites them, so an instance holds
        /// only the last call's identifiers.
        /// </summary>
        private int edenredTermCode;
        private int edenredShopCode;        
        private int transactionCounter;
        private string operationDateTime;
        private string RRN;
        private string MD5Hash;

        public ZTWBSResponse<T> RunEdenredWBS(T operation, string originalOperationData, IEdenredWSSerializableData dataDetailToSerialize)
        {
            // create the WS
            var wbsEdenred = new WSTransazioniCardZTotem();
            string edenredServerUrl;
            // Residuo cards use the ticket-restaurant URL and value, and every other card type
            // uses the prepaid ones. The second value, held in edenredServerUrl, is used only in
            // the MD5 hash.
            if (operation.CardType == SmartCard_EDENRED.CardType.Residuo)
            {
                wbsEdenred.Url = Configuration.GetValue(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SERVER_TICKET_RESTAURANT_URL);
                edenredServerUrl = Configuration.GetValue(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SERVER_TICKET_RESTAURANT_PWD);
            }
            else
            {
                wbsEdenred.Url = Configuration.GetValue(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SERVER_PREPAID_URL);
                edenredServerUrl = Configuration.GetValue(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SERVER_PREPAID_PWD);
            }
            wbsEdenred.Proxy = WebProxyManager.GetProxy();
            wbsEdenred.Timeout = Configuration.GetValueAsInt(SectionDef.CONNECTION, ParamDef.GENERIC_CONNECTION_TIMEOUT);

            // Parameter names of the synchronous method are read by reflection only to label
            // parameterValues in the log entries.
            var parameters = wbsEdenred.GetType().GetMethod("operazioneOnline").GetParameters();
            var parameterNames = Array.ConvertAll(parameters, par => par.Name);
            object[] parameterValues = null;

            var edenredResponse = new T();

            try
            {
                var operationDetailToMacBase64 = dataDetailToSerialize.WSSerialize().ToBase64();
                // The log keeps the readable ToString form at FULL level and the serialized form
                // otherwise; the request itself sends the Base64 of the serialized form.
                var operationDetailToMacLogRepresentation = (LogWriter.CurrentLogLevel >= LogLevel.FULL) ? dataDetailToSerialize.ToString() : dataDetailToSerialize.WSSerialize();
                                
                edenredTermCode     = Configuration.GetValueAsInt(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_TERM_CODE);
                edenredShopCode     = Configuration.GetValueAsInt(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SHOP_CODE);
                // The counter is incremented and written back before the request is sent, so every
                // attempt consumes a new number even if the call later fails.
                transactionCounter  = Configuration.GetValueAsInt(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_TRANSACTION_COUNT) + 1;
                Configuration.SetParameterValue(SectionDef.EDENRED_SERVER_CONFIGURATION,
                                                ParamDef.EDENRED_TRANSACTION_COUNT,
                                                transactionCounter,
                                                Configuration.EditSources.Webservice);

                var shopCodeString      = edenredShopCode.ToString().PadLeft(6, '0');
                var termCodeString      = edenredTermCode.ToString().PadLeft(8, '0');
                var transactionCounterString = transactionCounter.ToString().PadLeft(18, '0');
                
                // Example: term code 123 and counter 45 give 00000123 + 000000 +
                // 000000000000000045, a 32-character RRN.
                RRN = termCodeString + "000000" + transactionCounterString;
                operationDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The hash covers the padded term code, the same timestamp sent in the request and
                // the configured value, uppercased. The timestamp is computed once so the request
                // and the hash agree.
                MD5Hash = HashMD5.GetHashMD5(termCodeString + operationDateTime + edenredServerUrl).ToUpper();
                // Mirrors the arguments of BeginoperazioneOnline in the same order, except that
                // the detail data is its log form instead of Base64.
                parameterValues = new object[16] {
                                        termCodeString,
                                        shopCodeString,
                                        operation.Function, 
                                        operation.OperationType,
                                        operationDateTime,
                                        RRN,
                                        "01", 
                                        operation.CircuitCode,
                                        operation.CardNumber, 
                                        originalOperationData,
                                        operation.InputDetailDataType,
                                        operationDetailToMacLogRepresentation, 
                                        MACKeyIndex,
                                        true,
                                        MAC, 
                                        MD5Hash
                };

                var asyncResult = wbsEdenred.BeginoperazioneOnline(termCodeString,
                                                                    shopCodeString,
                                                                    operation.Function,
                                                                    operation.OperationType,
                                                                    operationDateTime,
                                                                    RRN,
                                                                    "01",
                                                                    operation.CircuitCode,
                                                                    operation.CardNumber,
                                                                    originalOperationData,
                                                                    operation.InputDetailDataType,
                                                                    operationDetailToMacBase64,
                                                                    MACKeyIndex,
                                                                    true,
                                                                    MAC,
                                                                    MD5Hash,
                                                                    null,
                                                                    null);
                // Busy-waits on the async call while Application.DoEvents keeps the UI thread
                // processing messages; nothing here bounds the wait other than the Timeout set on
                // wbsEdenred.
                while (!asyncResult.IsCompleted)
                {
                    Application.DoEvents();
                }

                RispostaOpOnline response = wbsEdenred.EndoperazioneOnline(asyncResult);
                edenredResponse.Deserialize(response);

                var responseMessage = edenredResponse.FormattedMessage + "\n" + edenredResponse.DecodedOutputDetailData;
                // Any positive ResponseCode is a server refusal: it is logged at BASIC and
                // returned as ServerValidationError without the data. Zero or below counts as
                // success and is logged only at DETAILED.
                if (edenredResponse.ResponseCode > 0)
                {
                    LogWriter.WriteLogEntryGenericWebRequest(LogLevel.BASIC, responseMessage, edenredResponse.ToString(),
                                                                            wbsEdenred.Url, parameterNames, parameterValues);

                    return new ZTWBSResponse<T>(StatusValues.ServerValidationError, edenredResponse.ResponseCode, edenredResponse.ResponseDescription);
                }

                LogWriter.WriteLogEntryGenericWebRequest(LogLevel.DETAILED, responseMessage, edenredResponse.ToString(),
                                                                        wbsEdenred.Url, parameterNames, parameterValues);

                return new ZTWBSResponse<T>(StatusValues.Success, edenredResponse.ResponseCode, edenredResponse.ResponseDescription, edenredResponse);
            }
            catch (EdenredCardValidationException edEx)
            {
                // Card validation failures raised inside the try become ClientValidationError; the
                // log shows edenredResponse as it stood, which may still be unfilled.
                LogWriter.WriteLogEntryGenericWebRequest(LogLevel.BASIC, edEx.Message, edenredResponse.ToString(), 
                                                                        wbsEdenred.Url, parameterNames, parameterValues);

                return new ZTWBSResponse<T>(StatusValues.ClientValidationError, edEx);
            }
            catch (EdenredDeserializeException deserEx)
            {
                LogWriter.WriteLogEntryUnexpectedException(deserEx);

                // A reply that cannot be deserialized is also a client error, with code 0 and a
                // localized message that falls back to English text.
                return new ZTWBSResponse<T>(StatusValues.ClientValidationError, 0,
                    Localize.GetStringLocalized(SectionDef.GLOBAL.ToString(), "deserializationError", "Deserialization error"));
            }
            catch (Exception ex)
            {
                // Any other exception, such as one thrown by EndoperazioneOnline, is wrapped so
                // its Code and Message reach the caller.
                var wsEx = new ZTWebServiceException(ex);
                LogWriter.WriteLogEntryGenericWebException(LogLevel.BASIC, wsEx, wbsEdenred.Url, parameterNames, parameterValues);

                return new ZTWBSResponse<T>(StatusValues.GenericWebServiceException, wsEx.Code, wsEx.Message);
            }
        }
    }
}
