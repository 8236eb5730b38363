/*
 * Web-service JSON client for the "HUTMobile" client label. It pairs a service name with the
 * WBS2300 web application path, and runs calls by passing login data and service-specific
 * parameters to the base class's RunJsonWbs.
 */
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HUT
{
    class WBSClientJsonHUTMobile<T> : WBSClientHRJson<T> where T : HRJsonObject, new()
    {
        private const string WBS_CLIENT_HUT_MOBILE = "HUTMobile";

        public WBSClientJsonHUTMobile(string serviceName)
            : base(ApplicationInfoDictionary.GetWebAppPath(WebApp.WBS2300), serviceName, WBS_CLIENT_HUT_MOBILE)
        {

        }

        /// <summary>
        /// The parameters are forwarded unchanged, in order, after the login data.
        /// </summary>
        public ZTWBSResponse<T> RunWbsHUTMobile(Login loginData,
                                                params object[] wbsSpecificParams)
        {
            return RunJsonWbs(loginData, wbsSpecificParams);
        }
    }
}
