// Stand-in for the maker's localisation: per-language dictionaries (program folder, Languages\
// <language>.lng, "[section]" and "key=text" lines) looked up by section and key, falling back to
// the default text; dates formatted by named formats in the language's culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CommonUtilities.Localization
{
    public delegate void LanguageDictionaryChangedEventHandler(string message, bool isInfo);

    /// <summary>
    /// Windows whose texts are set again when the language changes.
    /// </summary>
    public interface ILocalizableWindow
    {
        void Translate();
    }

    /// <summary>
    /// Named date and time formats. Names that stand for the same format are aliases.
    /// </summary>
    public enum DateTimeFormat
    {
        None = 0,
        Default,
        Full,
        DateTimeFull,
        ShortDate,
        ddmmyyyy,
        FULL_DATE_SHORT_YEAR,
        LongDate,
        dddd_d_MMMM_yyyy,
        dd_MMMM_yyyy,
        ShortDateMonthName,
        ShortDateMonthYear,
        ShortTime,
        LongTime,
        TimeHhMmTT,
        TimeHhMmSsTT,
        SORTABLE_DATE,
        SORTABLE_DATETIME,
        SORTABLE_TIME,
        YearMonth,
        MonthShort,
        MonthLong2,
        WeekDay,
        IT_DAY,
        none = None,
        NotSet = None,
        empty = None,
        Custom = None,
        DiG = None,
        DEFAULT = Default,
        Complete = LongDate,
        DateLong = LongDate,
        DateLong3 = dd_MMMM_yyyy,
        DateLong4 = ShortDateMonthYear,
        D0 = ShortDate,
        DW2 = IT_DAY,
        LongDateString = LongDate,
        FullDayTextWithNames = dddd_d_MMMM_yyyy,
        shortdate = ShortDate,
        SHORT_DATE = ShortDate,
        DateShort = ShortDate,
        Date = ShortDate,
        DateOnly = ShortDate,
        DateOnlyShort = ShortDate,
        NoTimeDate = ShortDate,
        D = ShortDate,
        GenericFullDate = ShortDate,
        IT_DATE = ddmmyyyy,
        DateSlesh = ddmmyyyy,
        DateYear = ddmmyyyy,
        ZTDateFormat = ddmmyyyy,
        DayMonthTextual = ShortDateMonthName,
        Time = ShortTime,
        TIME = ShortTime,
        SHORT_TIME = ShortTime,
        TimeFormat = ShortTime,
        HHmm = ShortTime,
        HOUR = ShortTime,
        HourMinute = ShortTime,
        IT_TIME = ShortTime,
        LONG_TIME_FORMAT_HH_MM = ShortTime,
        time_noseconds = ShortTime,
        ZTdddddHMS = LongTime,
        Full24HourTime = LongTime,
        FullMonth = YearMonth,
        GriddedMonthYear = YearMonth,
        MonthLong = YearMonth,
        Weekday = WeekDay,
        DayOfWeek = WeekDay,
        DW = WeekDay,
    }

    public static class LanguageDictionary
    {
        public const string FILE_EXTENSION = ".lng";

        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"); }
        }

        public static string GetFilePath(string language)
        {
            return Path.Combine(Folder, language + FILE_EXTENSION);
        }

        /// <summary>
        /// Languages that have a dictionary file.
        /// </summary>
        public static List<string> AvailableDictionaries()
        {
            if (!Directory.Exists(Folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(Folder, "*" + FILE_EXTENSION)
                .Select(f => Path.GetFileNameWithoutExtension(f))
                .ToList();
        }

        /// <summary>
        /// Reads a dictionary file: section headers "[name]", entries "key=text", '#' or ';'
        /// comment lines. Keys are "section.key", case-insensitive.
        /// </summary>
        public static Dictionary<string, string> Load(string language)
        {
            Dictionary<string, string> entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string section = string.Empty;
            foreach (string line in File.ReadAllLines(GetFilePath(language)))
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith("#") || trimmed.StartsWith(";"))
                {
                    continue;
                }
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    section = trimmed.Substring(1, trimmed.Length - 2).Trim();
                    continue;
                }
                int eq = trimmed.IndexOf('=');
                if (eq > 0)
                {
                    entries[section + "." + trimmed.Substring(0, eq).Trim()] = trimmed.Substring(eq + 1).Trim();
                }
            }
            return entries;
        }
    }

    public static class Localize
    {
        private static readonly object _lock = new object();
        private static string _terminalLanguage = string.Empty;
        private static string _currentLanguage = string.Empty;
        private static Dictionary<string, string> _entries = new Dictionary<string, string>();
        private static CultureInfo _culture = CultureInfo.CurrentCulture;

        public static event LanguageDictionaryChangedEventHandler LanguageDictionaryChangedNotification;

        public static string TerminalLanguage
        {
            get { return _terminalLanguage; }
        }

        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
        }

        public static CultureInfo Culture
        {
            get { return _culture; }
        }

        public static void SetTerminalLanguage(string language)
        {
            _terminalLanguage = language ?? string.Empty;
        }

        /// <summary>
        /// Loads the terminal language's dictionary.
        /// </summary>
        public static void UploadDictionary()
        {
            UploadDictionary(_terminalLanguage);
        }

        /// <summary>
        /// Loads a language's dictionary (the terminal language when empty). A missing dictionary
        /// leaves the default texts in use.
        /// </summary>
        public static void UploadDictionary(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                language = _terminalLanguage;
            }
            lock (_lock)
            {
                if (language == _currentLanguage && _entries.Count > 0)
                {
                    return;
                }
                _currentLanguage = language ?? string.Empty;
                _culture = GetCulture(_currentLanguage);
                string message;
                bool isInfo;
                try
                {
                    _entries = LanguageDictionary.Load(_currentLanguage);
                    message = string.Format("Dictionary '{0}' loaded ({1} entries)", _currentLanguage, _entries.Count);
                    isInfo = true;
                }
                catch (Exception ex)
                {
                    _entries = new Dictionary<string, string>();
                    message = string.Format("Dictionary '{0}' not loaded, default texts used: {1}", _currentLanguage, ex.Message);
                    isInfo = false;
                }
                if (LanguageDictionaryChangedNotification != null)
                {
                    LanguageDictionaryChangedNotification(message, isInfo);
                }
            }
        }

        /// <summary>
        /// The text of a key in the loaded dictionary, or the default text when it has none.
        /// "{LF}" in the text stands for a new line.
        /// </summary>
        public static string GetStringLocalized(string section, string key, string defaultText)
        {
            string text;
            lock (_lock)
            {
                if (!_entries.TryGetValue(section + "." + key, out text))
                {
                    text = defaultText;
                }
            }
            return text == null ? null : text.Replace("{LF}", "\n");
        }

        public static string GetFormatToString(DateTimeFormat format)
        {
            switch (format)
            {
                case DateTimeFormat.Default:
                    return _culture.DateTimeFormat.ShortDatePattern;
                case DateTimeFormat.Full:
                    return _culture.DateTimeFormat.FullDateTimePattern;
                case DateTimeFormat.DateTimeFull:
                    return _culture.DateTimeFormat.ShortDatePattern + " " + _culture.DateTimeFormat.LongTimePattern;
                case DateTimeFormat.ShortDate:
                    return _culture.DateTimeFormat.ShortDatePattern;
                case DateTimeFormat.ddmmyyyy:
                    return "dd/MM/yyyy";
                case DateTimeFormat.FULL_DATE_SHORT_YEAR:
                    return "dd/MM/yy";
                case DateTimeFormat.LongDate:
                    return _culture.DateTimeFormat.LongDatePattern;
                case DateTimeFormat.dddd_d_MMMM_yyyy:
                    return "dddd d MMMM yyyy";
                case DateTimeFormat.dd_MMMM_yyyy:
                    return "dd MMMM yyyy";
                case DateTimeFormat.ShortDateMonthName:
                    return "dd MMM";
                case DateTimeFormat.ShortDateMonthYear:
                    return "dd MMM yyyy";
                case DateTimeFormat.ShortTime:
                    return "HH:mm";
                case DateTimeFormat.LongTime:
                    return "HH:mm:ss";
                case DateTimeFormat.TimeHhMmTT:
                    return "hh:mm tt";
                case DateTimeFormat.TimeHhMmSsTT:
                    return "hh:mm:ss tt";
                case DateTimeFormat.SORTABLE_DATE:
                    return "yyyy-MM-dd";
                case DateTimeFormat.SORTABLE_DATETIME:
                    return "yyyy-MM-dd HH:mm:ss";
                case DateTimeFormat.SORTABLE_TIME:
                    return "HH:mm:ss";
                case DateTimeFormat.YearMonth:
                    return "MMMM yyyy";
                case DateTimeFormat.MonthShort:
                    return "MM/yyyy";
                case DateTimeFormat.MonthLong2:
                    return "MMMM";
                case DateTimeFormat.WeekDay:
                    return "dddd";
                case DateTimeFormat.IT_DAY:
                    return "dddd dd/MM/yyyy";
                default:
                    return _culture.DateTimeFormat.ShortDatePattern + " " + _culture.DateTimeFormat.ShortTimePattern;
            }
        }

        public static string GetLocalizedFormat(DateTimeFormat format)
        {
            return GetFormatToString(format);
        }

        public static string GetLocalizedDateTime(this DateTime dateTime, DateTimeFormat format = DateTimeFormat.Default)
        {
            return GetFormattedDateTime(dateTime, GetFormatToString(format));
        }

        public static string GetFormattedDateTime(DateTime dateTime, string format)
        {
            return dateTime.ToString(format, _culture);
        }

        public static DayOfWeek GetFirstDayOfWeekLocalized()
        {
            return _culture.DateTimeFormat.FirstDayOfWeek;
        }

        private static CultureInfo GetCulture(string language)
        {
            if (!string.IsNullOrEmpty(language))
            {
                try
                {
                    return CultureInfo.GetCultureInfo(language);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return CultureInfo.CurrentCulture;
        }
    }
}
