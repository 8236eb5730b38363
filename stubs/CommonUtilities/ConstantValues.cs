// Stand-in for the maker's constant values: the device's own folders and files (Windows CE
// paths under \Flash Disk\) and the folders of the files the program ships (program folder).
using System;
using System.IO;

namespace CommonUtilities
{
    public static class ConstantValues
    {
    public static class Cvd
    {
        public const string DIR_APP = "\\Flash Disk\\IxmeTia";
        public const string DIR_APP_DB = DIR_APP + "\\Database";
        public const string DIR_APP_TEMP = DIR_APP + "\\Temp";
        public const string DIR_APP_LOGO = DIR_APP + "\\Logo";
        public const string DIR_APP_EXPORT = "\\Flash Disk\\Export";

        public static readonly string DIR_DEV_LIBRARY = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library");
        public static readonly string DIR_DEV_TEMPLATES = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
        public static readonly string DIR_DEV_FONTS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");
        public static readonly string DEFAULT_LOGO = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "DefaultLogo.png");

        public const string PARAMS_DELTA_BACKUP_FILE = DIR_APP_DB + "\\ParamsDelta.bak";
        public const string PARAMS_DELTA_EXPORT_FILE = DIR_APP_EXPORT + "\\ParamsDelta.txt";
        public const string TRANSACTIONS_EXPORT_FILE = DIR_APP_EXPORT + "\\Transactions.txt";
        public const string DATABASE_BACKUP_INFO_FILE_NAME = DIR_APP_DB + "\\BackupInfo.txt";

        public static readonly string LAUNCHER_FULL_PATHNAME = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe");

        public const string LITE_DIR = "\\Flash Disk\\Lite";
        public const string LITE_MAIN_PRG = LITE_DIR + "\\X1_CE.exe";
        public const string LITE_BIOX_PRG = LITE_DIR + "\\BioX.exe";
        public const string LITE_CONFIG_FILE = LITE_DIR + "\\Lite.ini";
        public const string LITE_PATCH_FILE = LITE_DIR + "\\LitePatch.ini";
        public const string LITE_DATA_PATH = LITE_DIR + "\\Data";
    }
    }
}
