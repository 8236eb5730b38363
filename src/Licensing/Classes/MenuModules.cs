/*
 * Defines the classes that a JSON menu-module description is deserialized into with
 * Newtonsoft.Json. The root holds a list of modules. Each module carries its identifier, code,
 * item, access flags, badge usage and variants. Each variant lists the web applications it needs,
 * with minimum and maximum version strings.
 */
using System.Collections.Generic;

using CommonUtilities;

using Newtonsoft.Json;

using ZTConfiguration;

namespace IxmeTia.Licensing.Classes
{
    class GenericModules
    {
        [JsonProperty("Modules")]
        public List<GenericModule> Modules { get; set; }
    }

    class GenericModule
    {
        /// <summary>
        /// Backing store for the BadgeUsage property, so reading or writing either one sees the
        /// same value.
        /// </summary>
        public ZTTransactions.Classes.BadgeUsage badgeUsage;

        [JsonProperty("ModuleID")]
        public GenericModuleID ModuleID { get; set; }
        [JsonProperty("ModuleCode")]
        public string ModuleCode { get; set; }
        [JsonProperty("ModuleItem")]
        public string ModuleItem { get; set; }
        /// <summary>
        /// The four Need flags default to false when their key is absent from the JSON.
        /// </summary>
        [JsonProperty("NeedLogin")]
        public bool NeedLogin { get; set; }
        [JsonProperty("NeedEmployee")]
        public bool NeedEmployee { get; set; }
        [JsonProperty("NeedOnline")]
        public bool NeedOnline { get; set; }
        [JsonProperty("NeedPin")]
        public bool NeedPin { get; set; }
        [JsonProperty("BadgeUsage")]
        public ZTTransactions.Classes.BadgeUsage BadgeUsage
        {
            get { return badgeUsage; }
            set { badgeUsage = value; }
        }
        [JsonProperty("Variants")]
        public List<GenericModuleVariant> Variants { get; set; }
    }

    class GenericModuleVariant
    {
        [JsonProperty("ModuleVariant")]
        public int ModuleVariant { get; set; }
        [JsonProperty("WebApps")]
        public List<GenericModuleWebApp> WebApps { get; set; }
    }

    class GenericModuleWebApp
    {
        [JsonProperty("WebApp")]
        public ZTUtilities.VersioningControl.WebApp WebApplication { get; set; }
        /// <summary>
        /// Versions are kept as text and are not parsed or checked here.
        /// </summary>
        [JsonProperty("MinVersion")]
        public string MinVersion { get; set; }
        [JsonProperty("MaxVersion")]
        public string MaxVersion { get; set; }

    }
}
