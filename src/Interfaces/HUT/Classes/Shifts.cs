/*
 * Enumerates a period length (week or month) and a relative position (initial, current, previous
 * or next) for shift views.
 */
using ZTTransactions.Classes;
using CommonUtilities;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HUT.Classes
{
    //**************************************************************************
    public enum ShiftsPeriod
    {
        week,
        month
    }   // ShiftsPeriod

    //**************************************************************************
    public enum ShiftsOffset
    {
        init,
        curr,
        prev,
        next
    }   // ShiftsOffset

}
