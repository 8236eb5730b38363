/*
 * Fetches reservation details for one canteen from the HM3 mobile web service named in the
 * constructor, sending the language and the canteen code, and returns the typed response as
 * received.
 */
using System;
using ZTConfiguration;
using CommonUtilities;
using CommonUtilities.BSP;
using IxmeTia.WBSClientJson;
using ZTUtilities.Logging;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using CommonUtilities.ExtensionMethods;
using ZTUtilities;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using ZTUtilities.VersioningControl;
using IxmeTia.Prints;
using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HM3.Classes
{
    //*******************************************************************************************
    public class HM3ReservationDetail
    {
        public static ZTWBSResponse<HM3ReservationDetailJSON> GetReservationDetails(string language,
                                                                                    HM3Canteen selectedCanteen,
                                                                                    DateTime date)
        {
            // The client is generic over the reply type, so the response is typed as
            // HM3ReservationDetailJSON; a new client is built on every call.
            WBSClientJsonHM3Mobile<HM3ReservationDetailJSON> wbs = new WBSClientJsonHM3Mobile<HM3ReservationDetailJSON>
                ("hptm_fwsgetreserve_d");
            ZTWBSResponse<HM3ReservationDetailJSON> result = wbs.RunWbsHM3Totem(language, selectedCanteen.Code);
            
            return result;
        }   // GetReservationDetails

    }
}
