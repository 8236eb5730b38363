namespace IxmeTia.Interfaces
{
    /// <summary>
    /// Module variants granted by the licence (HRAppData.Variant). Higher variants include the
    /// features of the lower ones, so callers compare with &gt;= and &lt;.
    /// </summary>
    public static class AppVariant
    {
        /// <summary>Base variant: lists are shown as received.</summary>
        public const int Base = 0;

        /// <summary>Requests still to be applied are recorded and lists are reloaded from the server.</summary>
        public const int RecordToApply = 1;
    }
}
