/*
 * Calls a named JSON web service for the GTL totem. The constructor binds the base client to the
 * web-services application path under a fixed client name. RunWbsGTLTotem puts the terminal's MAC
 * address and the configured COMMON_CODE_MT value ahead of the caller's arguments, then invokes
 * the service in the HR terminals context.
 */
using System.Collections.Generic;
using CommonUtilities.BSP;
using ZTConfiguration;
using IxmeTia.WBSClientJson;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL
{
    class WBSClientJsonGTLTotem<T> : WBSClientHRJson<T> where T : HRJsonObject, new()
    {
        private const string WBS_CLIENT_GTL_TOTEM = "GTLTotem";

        public WBSClientJsonGTLTotem(string serviceName)
            : base(ApplicationInfoDictionary.GetWebAppPath(WebApp.Webservices), serviceName, WBS_CLIENT_GTL_TOTEM)
        {
        }

        public ZTWBSResponse<T> RunWbsGTLTotem(params object[] wbsSpecificParams)
        {
            string macADDR = BspId.GetMacAddress();
            string codeMT = Configuration.GetValue(SectionDef.Common, ParamDef.COMMON_CODE_MT);

            var parameters = new List<object>();

            parameters.Add(macADDR);
            parameters.Add(codeMT);
            // Service-specific arguments therefore always start at the third position of the array
            // sent to the service.
            parameters.AddRange(wbsSpecificParams);

            // Call Web Service
            return RunJsonWbs(SPContext.HRTerminals_SPContext, parameters.ToArray());
        }
    }
}
