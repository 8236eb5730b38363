/*
 * Numbers document kinds with explicit values starting from None as 0, so casting a member to a
 * number always yields the listed value.
 */
using ZTConfiguration;
using CommonUtilities;
using CommonUtilities.BSP;
using ZTTransactions.Classes;
using ZTUtilities.Logging;
using ZTExtWebServiceClient;
using ZTUtilities.WebServiceHandling;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.ERM.Classes
{
    //***************************************************************************
    public enum DocumentType
    {
        None = 0,
        Altri_Documenti = 1,
        Busta_Paga_PDF = 2,
        /// <summary>
        /// This value, cast to double, is the document type sent by WBSPin.CheckValidPin.
        /// </summary>
        Cedolino_Standard = 3,
        Giustificativi = 4,
        CDU = 5,
        Cedolino_Business = 6
    }   // DocumentType

}
