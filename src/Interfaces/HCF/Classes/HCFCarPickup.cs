/*
 * Sends a car pickup request for a subject through the HCF totem web-service client and returns
 * the service response unchanged.
 */
using System;
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using CommonUtilities.Localization;

namespace IxmeTia.Interfaces.HCF.Classes {
    public class HCFCarPickup : HRJsonObject {

        /// <summary>
        /// Arguments are passed positionally after the MAC address and the CentralePerWSHR value
        /// that the client prepends, so the order here fixes the order the service receives.
        /// </summary>
        public static ZTWBSResponse<HRJsonObject> CarPickup(Subject subject, String idCarCompany, String idCar, double action, DateTime timestamp) {

            WBSClientJsonHCFTotem<HRJsonObject> wbsClient = new WBSClientJsonHCFTotem<HRJsonObject>("hows_fztcarbooking");
            ZTWBSResponse<HRJsonObject> response = wbsClient.RunWbsHCFTotem(
                                                            subject.IdSubcomp,
                                                            subject.IdSubject,
                                                            idCarCompany,
                                                            idCar,
                                                            action,
                                                            timestamp);
            return response;
        }
    }
}
