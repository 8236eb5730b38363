/*
 * Grades an entity as mandatory, optional or excluded, with explicit values 0, 1 and 2 kept stable
 * for casts.
 */
using CommonUtilities;
using ZTUtilities.Logging;
using ZTConfiguration;
using CommonUtilities.BSP;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.GTL.Classes
{
    //************************************************************************************
    public enum FlagEntity
    {
        Mandatory = 0,
        Optional = 1,
        Excluded = 2
    }   // FlagEntity
}
