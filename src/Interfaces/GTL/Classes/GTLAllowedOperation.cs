using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTUtilities.Database.ClientDatabaseManager;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL.Classes
{
    /// <summary>
    /// One entry of the allowed operations list, filled from the server JSON through the opcode,
    /// dscode and idorder keys.
    /// </summary>
    public class GTLAllowedOperation
    {
        private string _operationCode;
        private string _operationDescription;
        private int _orderBy;

        /// <summary>
        /// Gets or sets the operation code.
        /// </summary>
        /// <value>The operation code.</value>
        [JsonProperty("opcode")]
        public string OperationCode
        {
            get { return this._operationCode; }
            set { this._operationCode = value; }
        }

        /// <summary>
        /// Gets or sets the operation description.
        /// </summary>
        /// <value>The operation description.</value>
        [JsonProperty("dscode")]
        public string OperationDescription
        {
            get { return this._operationDescription; }
            set { this._operationDescription = value; }
        }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        /// <value>The sort order.</value>
        [JsonProperty("idorder")]
        public int OrderBy
        {
            // Sort key for the list; it stays 0 when idorder is absent.
            get { return this._orderBy; }
            set { this._orderBy = value; }
        }
    }
}
