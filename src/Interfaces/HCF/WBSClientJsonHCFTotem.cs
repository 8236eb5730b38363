/*
 * Builds HCF totem web-service calls on the HR JSON client. The constructor binds the VCH web-app
 * path and the service name. Each run puts the terminal MAC address and the CentralePerWSHR
 * configuration value in front of the caller's values before the base JSON call.
 */
using System;
using System.Collections.Generic;
using CommonUtilities.BSP;
using IxmeTia.WBSClientJson;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HCF {
    internal class WBSClientJsonHCFTotem<T> : WBSClientHRJson<T> where T : HRJsonObject, new() {

        private const string WBS_CLIENT_HCF_Totem = "HCFTotem";

        public ZTWBSResponse<T> RunWbsHCFTotem(params Object [] wbsSpecificParams) {

            String macAddress = BspId.GetMacAddress();
            String centraleOperativa = ZTConfiguration.Configuration.GetValue(
                        ZTConfiguration.SectionDef.HRWbsServices,
                        ZTConfiguration.ParamDef.CentralePerWSHR);

            // The order is MAC address first, configuration value second, then the caller's
            // values, so a CarPickup call sends eight values.
            List<object> parameters = new List<object>();
            parameters.Add(macAddress);
            parameters.Add(centraleOperativa);
            parameters.AddRange(wbsSpecificParams);

            return base.RunJsonWbs(SPContext.HRTerminals_SPContext,
                                   parameters.ToArray());
        }

        /// <summary>
        /// Every instance passes the same HCFTotem client label to the base.
        /// </summary>
        public WBSClientJsonHCFTotem(String serviceName)
            : base(ApplicationInfoDictionary.GetWebAppPath(new WebApp[] { WebApp.VCH }), serviceName, WBS_CLIENT_HCF_Totem) {

        }

    }
}
