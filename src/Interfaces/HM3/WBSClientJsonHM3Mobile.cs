/*
 * Web service client for HM3 totem calls, aimed at the HR JSON web app path under the service name
 * passed in. RunWbsHM3Totem puts the device MAC address, the configured company id and the
 * language in front of every call's parameters. It then appends the call-specific parameters in
 * their given order and runs the request in the HR terminals context.
 */
using System.Collections.Generic;
using CommonUtilities.BSP;
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTUtilities;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3
{
    class WBSClientJsonHM3Mobile<T> : WBSClientHRJson<T> where T : HRJsonObject, new()
    {
        private const string WBS_CLIENT_HM3_MOBILE = "HM3Totem";

        public WBSClientJsonHM3Mobile(string serviceName)
            : base(ApplicationInfoDictionary.GetWebAppPath(WebApp.ZTServerSmartHRServices, WebApp.ZTServerHRJson),
                       serviceName, WBS_CLIENT_HM3_MOBILE)
        {
        }

        public ZTWBSResponse<T> RunWbsHM3Totem(string language, params object[] wbsSpecificParams)
        {
            string macAddress = BspId.GetMacAddress();
            string terminalId = Configuration.GetValue(SectionDef.APPLICATION, ParamDef.COMPANY_ID);

            // The parameters are positional, so the MAC, company id and language must stay first
            // and in this order.
            List<object> wbsParams = new List<object>();
            wbsParams.Add(macAddress);
            wbsParams.Add(terminalId);
            wbsParams.Add(language);
            wbsParams.AddRange(wbsSpecificParams);

            return RunJsonWbs(SPContext.HRTerminals_SPContext, wbsParams.ToArray());
        }
    }
}
