/*
 * Typed JSON web-service client bound to the HRWebMobile web-app path and tagged with the
 * "ERMMobile" client name. Both run methods forward their arguments to the base RunJsonWbs.
 */
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.ERM
{
	#region WBSClientJsonERMMobile

	internal class WBSClientJsonERMMobile<T> : WBSClientHRJson<T>
                                                                where T : HRJsonObject, new()
	{
        private const string WBS_CLIENT_ERM_MOBILE = "ERMMobile";

        /// <summary>
        /// Uses the default servlet name; the other constructor lets the caller choose one.
        /// </summary>
        public WBSClientJsonERMMobile()
			: base(ApplicationInfoDictionary.GetWebAppPath(WebApp.HRWebMobile), "usws_bnotifiche", WBS_CLIENT_ERM_MOBILE)
		{
		}

		public WBSClientJsonERMMobile(string servlet)
			: base(ApplicationInfoDictionary.GetWebAppPath(WebApp.HRWebMobile), servlet, WBS_CLIENT_ERM_MOBILE)
		{
		}

		#region Public

		/// <summary>
		/// type, multiParam and idAlertRead are passed in this order as the service-specific
		/// parameters.
		/// </summary>
		public ZTWBSResponse<T> RunAlertsWbs(
			Login loginData, 
			double type, 
            string multiParam, 
			string idAlertRead)
		{
			return RunJsonWbs(loginData, type, multiParam, idAlertRead);
		}

        public ZTWBSResponse<T> RunOtherWbs(
            Login loginData,
            params object[] wbsSpecificParams
            )
        {
            return RunJsonWbs(loginData, wbsSpecificParams);
        }
		#endregion
	}

	#endregion
}
