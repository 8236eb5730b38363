/*
 * Calls the HRWMobile web services of the human resources web application and returns their JSON
 * replies as typed objects. The base address is looked up for WebApp.HumanResources and the
 * service namespace is fixed. All deserialization and status handling happen in the inherited
 * RunJsonWbs.
 */
using Newtonsoft.Json;

using IxmeTia.WBSClientJson;

using ZTTransactions.Classes;

using ZTUtilities;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HRW
{
    class WBSClientJsonHRWMobile<T> : WBSClientHRJson<T> where T : HRJsonObject, new()
    {
        private const string WBS_CLIENT_HRW_MOBILE = "HRWMobile";
        
        public WBSClientJsonHRWMobile(string serviceName) : 
            base(ApplicationInfoDictionary.GetWebAppPath(WebApp.HumanResources), serviceName, WBS_CLIENT_HRW_MOBILE)
        {
        }
        
        /// <summary>
        /// The extra parameters pass through unchanged to the service call.
        /// </summary>
        public ZTWBSResponse<T> RunWbsHRWMobile(Login loginData, params object[] wbsSpecificParams)
        {
            return RunJsonWbs(loginData, wbsSpecificParams);
        }
    }
}
