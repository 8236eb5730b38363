/*
 * Prints a fixed test template holding the application name and version, the device unique id, the
 * BSP version and the configured test port, in a single copy.
 */
using CommonUtilities.BSP;
using ZTConfiguration;
using ZTUtilities.Utility;
using ZTUtilities.VersioningControl;

namespace IxmeTia.Prints
{
    internal class TestPrint : Print
    {
        #region Costruttore

        public TestPrint() : base("SerialPrintTest.txt")
        {
        }

        #endregion

        public void LaunchPrintTest()
        {
            base.ReplaceInTemplate("%app", AssemblyInformation.MainApplicationName);
            base.ReplaceInTemplate("%ver", AssemblyInformation.MainApplicationVersion);
            base.ReplaceInTemplate("%UID", BspId.GetUniqueId());
            base.ReplaceInTemplate("%BSP", BspVersion.Version);
            // The configured port is read as a Port enum and printed by its name.
            base.ReplaceInTemplate("%COM", Configuration.GetValueAsEnum(SectionDef.SETTINGS, ParamDef.DEF_TEST_PRINT_PORT, typeof(Port)).ToString());

            base.ExecutePrint(1);
        }
    }
}
