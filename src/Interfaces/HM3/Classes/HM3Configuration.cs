/*
 * Holds the HM3 canteen terminal settings and builds them in one of two ways. GetConfiguration
 * asks the HM3 totem service and lets Newtonsoft fill the mapped properties, with custom
 * converters for the service type and the open-on-missing-menu mode.
 * GetConfigurationFromLocalValues reads the same settings from the application configuration and
 * the canteen and timetable tables. It also fills the printer, delivery and display settings that
 * carry no JSON mapping. OkPrint combines two of those local printer values to decide whether
 * receipts can be printed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using ZTUtilities;
using ZTUtilities.WebServiceHandling;
using ZTTransactions.Classes;
using ZTConfiguration;
using CommonUtilities.ExtensionMethods;
using IxmeTia.WBSClientJson;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Configuration : HRJsonObject
    {
        [JsonProperty("serviceType")]
        [JsonConverter(typeof(ServiceTypeConverter))]
        public HM3ServiceType ServiceType { get; set; }

        [JsonProperty("gmnCode")]
        public string CanteenCode { get; set; }

        [JsonProperty("gmnDesc")]
        public string CanteenDesc { get; set; }

        [JsonProperty("gmnList")]
        public List<HM3Canteen> CanteensList { get; set; }

        [JsonProperty("timetables")]
        public List<HM3TimeInterval> TimeTable { get; set; }

        [JsonProperty("FLEDITLIST")]
        public bool AllowConsuptionModification { get; set; }

        [JsonProperty("FLREPRNRIT")]
        public bool AllowReprintConsuption { get; set; }

        [JsonProperty("FLOPENCANT")]
        [JsonConverter(typeof(OpenMissingMenuTypeConverter))]
        public HM3OpenOnMissingMenu OpenOnMissingMenu { get; set; }

        [JsonProperty("FLDELRESERV")]
        public bool AllowDeleteReservation { get; set; }

        [JsonProperty("FLMULTIQTY")]
        public bool AllowMultipleQuantity { get; set; }

        [JsonProperty("FLSHOWPRICE")]
        public bool ShowPrices { get; set; }

        [JsonProperty("IDFAKEDISH")]
        public string IdFakeDish { get; set; }

        [JsonProperty("FLCHECKCONS")]
        public bool CheckConsumeBeforeUniqueMenu { get; set; }

        [JsonProperty("FLACCUMULO")]
        public bool AccumulationMode { get; set; }

        [JsonProperty("FLVISCOMPR")]
        public bool CompressedView { get; set; }

        [JsonProperty("FLVISTOTMEN")]
        public bool ShowMonthlyCost { get; set; }

        /// <summary>
        /// These properties have no JsonProperty mapping and are set in
        /// GetConfigurationFromLocalValues from the running, fiscal printer and COM port settings.
        /// </summary>
        public Port SerialPort { get; set; }
        public Int32 PrintCopies { get; set; }
        public String CurrencyCaption { get; set; }
        public Int32 DeliveryItems { get; set; }
        public Boolean BypassMenuList { get; set; }
        public Boolean ExitAfterReservation { get; set; }
        public Boolean CustomDeliveryMode { get; set; }
        public Int32 MealDishesListCustomOrder { get; set; }
        public HM3Canteen DefaultCanteen { get; set; }
        
        /// <summary>
        /// True only when at least one copy is configured and a port other than the enum's zero
        /// value is chosen; for example, PrintCopies 2 with SerialPort 0 gives false.
        /// </summary>
        public Boolean OkPrint
        {
            get
            {
                return PrintCopies > 0 && SerialPort != 0;
            }
        }

        /// <summary>
        /// These defaults stand when the service JSON omits FLVISCOMPR or FLVISTOTMEN, because
        /// Newtonsoft sets only the properties present. The object initializer in
        /// GetConfigurationFromLocalValues overwrites both.
        /// </summary>
        public HM3Configuration() {
            CompressedView = false;
            ShowMonthlyCost = true;
        }

        /// <summary>
        /// Calls the hptm_fwsgetconfiguration service in the base language. When the status is
        /// worse than OK, it returns a new response that carries only the status, error code and
        /// message. Otherwise it passes the service response through unchanged.
        /// </summary>
        public static ZTWBSResponse<HM3Configuration> GetConfiguration()
        {
            WBSClientJsonHM3Mobile<HM3Configuration> wbsClientJsonTotem
                    = new WBSClientJsonHM3Mobile<HM3Configuration>("hptm_fwsgetconfiguration");

            ZTWBSResponse<HM3Configuration> wbsResponse = wbsClientJsonTotem.RunWbsHM3Totem(Configuration.GetValue(SectionDef.APP_LANGUAGES, ParamDef.BASELANG));
            if (wbsResponse.Status > ZTUtilities.WebServiceHandling.StatusValues.OK)
            {
                return new ZTWBSResponse<HM3Configuration>(wbsResponse.Status, wbsResponse.ErrorCode, wbsResponse.Message);
            }
            return wbsResponse;
        }

        public static HM3Configuration GetConfigurationFromLocalValues()
        {
            List<HM3Canteen> canteens = HM3CanteenDbWrapper.GetAllBy("");
            // DefaultCanteen uses First, which throws InvalidOperationException when no canteen is
            // flagged as default. When several are flagged, the first one read is used.
            return new HM3Configuration()
            {
                ServiceType = (HM3ServiceType)Configuration.GetValueAsEnum(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SERVICE_TYPE, typeof(HM3ServiceType)),
                DefaultCanteen = canteens.First(c => c.IsDefault),
                CanteensList = canteens,
                TimeTable = HM3TimeIntervalDbWrapper.GetAllBy(String.Empty),
                AllowConsuptionModification = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_CONSUMPTION_MODIFICATION),
                AllowReprintConsuption = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_REPRINT_CONSUMPTION),
                OpenOnMissingMenu = (HM3OpenOnMissingMenu)Configuration.GetValueAsEnum(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_OPEN_MENU_ON_MISSING_SERVICETYPE, typeof(HM3OpenOnMissingMenu)),
                AllowDeleteReservation = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_DELETE_RESERVATION),
                AllowMultipleQuantity = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_MUTLIPLE_QUANTITY),
                ShowPrices = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SHOW_PRICES),
                IdFakeDish = Configuration.GetValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ID_FAKE_DISH),
                CheckConsumeBeforeUniqueMenu = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_CHECK_MEAL_BEFORE_UNIQUE_MENU),
                AccumulationMode = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ACCUMULATION_MODE),

                CompressedView = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_COMPRESSED_VIEW),
                ShowMonthlyCost = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SHOW_MONTHLY_COST),
                CurrencyCaption = Configuration.GetValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_CURRENCY_CAPTION),
                DeliveryItems = Configuration.GetValueAsInt(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_DELIVERY_ITEMS),
                BypassMenuList = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_BYPASS_MENU_LIST),
                ExitAfterReservation = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_EXIT_AFTER_RESERVATION),
                CustomDeliveryMode = Configuration.GetValueAsBool(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_DELIVERY_MODE),
                MealDishesListCustomOrder = Configuration.GetValueAsInt(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_MEAL_DISHES_LIST_CUSTOM_ORDER),

                // Receipt printer
                PrintCopies = Configuration.GetValueAsInt(SectionDef.FISCAL_PRINTER, ParamDef.RECEIPT_PRINTING_NUM_COPIES),
                SerialPort = (Port)Configuration.GetValueAsEnum(SectionDef.FISCAL_PRINTER_COM_SETTINGS, ParamDef.RECEIPT_PRINTER_COM_PORT, typeof(Port))
            };
        }
    }
}
