/*
 * Declares an interface for serializable data whose implementers also report a detail data type
 * string, and a two-value result for parameter updates in which NoError is the default zero value.
 */
using ZTConfiguration;
using CommonUtilities.SmartCard;
using ZTTransactions.Classes;
using CommonUtilities.BSP;

namespace IxmeTia.Interfaces.Edenred.Classes
{
    //*************************************************************************************************
    public interface IEdenredDetailData : IEdenredWSSerializableData
    {
        string DetailDataType { get; }
    }   // IEdenredDetailData

    //===========================================================
    public enum ParameterUpdateResult
    {
        NoError,
        ParameterWritingError
    }   // ParameterUpdateResult
}
