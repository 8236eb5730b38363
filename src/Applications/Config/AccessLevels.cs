namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Access levels of the maintenance menu users; a menu entry opens for levels at or above its
    /// minimum level.
    /// </summary>
    public static class AccessLevels
    {
        public const int Operator = 1;
        public const int Installer = 3;
    }
}
