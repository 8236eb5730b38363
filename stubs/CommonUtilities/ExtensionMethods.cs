// Stand-in for the maker's extension methods (strings, dates, time spans, controls).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace CommonUtilities.ExtensionMethods
{
    public static class ExtensionMethods
    {
        public static bool Contains(this string text, string value, StringComparison comparison)
        {
            return text.IndexOf(value, comparison) >= 0;
        }

        /// <summary>
        /// Formats a time span with the tokens HH/hh (total hours), H/h, mm/m (minutes) and
        /// ss/s (seconds); other characters are copied. A negative span gets a leading '-'.
        /// </summary>
        public static string ToString(this TimeSpan timeSpan, string format)
        {
            TimeSpan value = timeSpan.Duration();
            int hours = (int)value.TotalHours;
            StringBuilder result = new StringBuilder(timeSpan < TimeSpan.Zero ? "-" : string.Empty);
            string text = format ?? string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                bool doubled = i + 1 < text.Length && text[i + 1] == c;
                switch (c)
                {
                    case 'H':
                    case 'h':
                        result.Append(doubled ? hours.ToString("00") : hours.ToString());
                        break;
                    case 'm':
                        result.Append(doubled ? value.Minutes.ToString("00") : value.Minutes.ToString());
                        break;
                    case 's':
                        result.Append(doubled ? value.Seconds.ToString("00") : value.Seconds.ToString());
                        break;
                    default:
                        result.Append(c);
                        continue;
                }
                if (doubled)
                {
                    i++;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads a time span stored in the database as "HHmm" (as the program writes it) or "HH:mm[:ss]".
        /// </summary>
        public static TimeSpan FromDBValue(this TimeSpan timeSpan, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return TimeSpan.Zero;
            }
            int hhmm;
            if (int.TryParse(value, out hhmm))
            {
                return new TimeSpan(hhmm / 100, hhmm % 100, 0);
            }
            return TimeSpan.Parse(value, CultureInfo.InvariantCulture);
        }

        public static string RemoveLast(this string text, int count)
        {
            return text.Length <= count ? string.Empty : text.Substring(0, text.Length - count);
        }

        public static string ReplaceFirstOccurence(this string text, string oldValue, string newValue)
        {
            int index = text.IndexOf(oldValue, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        /// <summary>
        /// The text after the last occurrence of the separator (the whole text when absent).
        /// </summary>
        public static string LastSubstringFrom(this string text, string separator)
        {
            int index = text.LastIndexOf(separator, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(index + separator.Length);
        }

        /// <summary>
        /// The text before the first occurrence of the separator (the whole text when absent).
        /// </summary>
        public static string FirstSubstringTo(this string text, string separator)
        {
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index);
        }

        public static bool IsHex(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsHex(this string text, int length)
        {
            return text != null && text.Length == length && text.IsHex();
        }

        public static string ToBase64(this string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        public static string FromBase64(this string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? string.Empty));
        }

        public static DateTime FirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static YearMonth GetYearMonth(this DateTime date)
        {
            return new YearMonth(date);
        }

        /// <summary>
        /// The first date on or after this one that falls on the given day of the week.
        /// </summary>
        public static DateTime NextWeekday(this DateTime date, DayOfWeek day)
        {
            return date.AddDays(((int)day - (int)date.DayOfWeek + 7) % 7);
        }

        /// <summary>
        /// The last date on or before this one that falls on the given day of the week.
        /// </summary>
        public static DateTime PreviousWeekday(this DateTime date, DayOfWeek day)
        {
            return date.AddDays(-(((int)date.DayOfWeek - (int)day + 7) % 7));
        }
    }
}

namespace CommonUtilities
{

    public static class DataParser
    {
        public static DateTime ParseExactDateTime(string text, string format)
        {
            return DateTime.ParseExact(text, format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses the text; when it does not match and noThrow is set, returns the default value.
        /// </summary>
        public static DateTime ParseExactDateTime(string text, string format, bool noThrow, DateTime defaultValue)
        {
            DateTime value;
            if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value;
            }
            if (noThrow)
            {
                return defaultValue;
            }
            throw new FormatException(string.Format("\"{0}\" does not match {1}", text, format));
        }
    }

    public static class EnumHelper
    {
        public static List<Enum> GetValues(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>().ToList();
        }

        public static List<string> GetValuesAsStrings(Type enumType)
        {
            return Enum.GetNames(enumType).ToList();
        }

        /// <summary>
        /// The value named by the text (case-insensitive) or given as its number.
        /// </summary>
        public static Enum GetEnumFromString(Type enumType, string text)
        {
            return (Enum)Enum.Parse(enumType, text.Trim(), true);
        }
    }

    public static class HashMD5
    {
        public static string GetHashMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                return string.Concat(hash.Select(b => b.ToString("x2")).ToArray());
            }
        }
    }

    public static class FileUtility
    {
        public static void CreateFileFromByteArray(string path, byte[] content)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllBytes(path, content);
        }
    }
}
