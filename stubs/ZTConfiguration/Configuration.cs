// Stand-in for the maker's ZTConfiguration parameter store: parameters kept in SQLite (table of
// section, name, value) with defaults declared by the program; keys are the enum member names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SQLiteDBManager;

namespace ZTConfiguration
{
    public static class Configuration
    {
        public enum EditSources
        {
            Application,
            Interactive,
            TERMINAL,
            Webservice,
            File,
        }

        /// <summary>Plain parameters file imported at start when present ([SECTION] then NAME=value lines).</summary>
        public const string IMPORT_FILE = "\\Flash Disk\\IxmeTia\\Parameters.txt";

        private const string TABLE_NAME = "PARAMETERS";
        private static readonly char[] ListSeparators = { ',', ';' };

        private static readonly object sync = new object();
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static readonly Dictionary<string, Parameter> definitions = new Dictionary<string, Parameter>();
        private static readonly List<Parameter> parametersList = new List<Parameter>();
        private static bool loaded;

        /// <summary>The declared parameters, in declaration order.</summary>
        public static List<Parameter> ParametersList
        {
            get
            {
                lock (sync)
                {
                    return new List<Parameter>(parametersList);
                }
            }
        }

        /// <summary>
        /// Declares a parameter with its type and default value; declaring it again replaces the
        /// earlier declaration. The returned Parameter can be given descriptions, limits and levels.
        /// </summary>
        public static Parameter AddParameter(Enum section, Enum key, ParameterType type, object defaultValue)
        {
            Parameter par = new Parameter(section, key, type, ToText(defaultValue));
            if (defaultValue is Enum)
            {
                par.Options = Enum.GetValues(defaultValue.GetType()).Cast<object>().Distinct().ToList();
            }
            lock (sync)
            {
                string id = Id(section, key);
                Parameter old;
                if (definitions.TryGetValue(id, out old))
                    parametersList.Remove(old);
                definitions[id] = par;
                parametersList.Add(par);
            }
            return par;
        }

        /// <summary>Creates the parameters table if needed and reads every stored value.</summary>
        public static void LoadParameters()
        {
            lock (sync)
            {
                SQLiteDatabase.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + TABLE_NAME
                    + " (SECTION NVARCHAR(100) NOT NULL, NAME NVARCHAR(100) NOT NULL, VALUE TEXT, SOURCE NVARCHAR(20), PRIMARY KEY (SECTION, NAME))");
                values.Clear();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT SECTION, NAME, VALUE FROM " + TABLE_NAME, SQLiteDatabase.Connection))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values[reader.GetString(0) + "." + reader.GetString(1)] = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                    }
                }
                loaded = true;
            }
        }

        public static string GetValue(Enum section, Enum key)
        {
            string id = Id(section, key);
            lock (sync)
            {
                EnsureLoaded();
                string value;
                if (values.TryGetValue(id, out value))
                    return value;
                Parameter par;
                if (definitions.TryGetValue(id, out par))
                    return par.DefaultValue;
                return string.Empty;
            }
        }

        public static int GetValueAsInt(Enum section, Enum key)
        {
            int result;
            string text = GetValue(section, key).Trim();
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return result;
            double d;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return (int)d;
            return 0;
        }

        public static bool GetValueAsBool(Enum section, Enum key)
        {
            return ParseBool(GetValue(section, key));
        }

        /// <summary>
        /// The value as a member of the given enum type (by name or number); an empty value gives
        /// the enum's first value, a value that is no member of the type gives null (callers read
        /// one setting as a submenu or as a module and test which it is).
        /// </summary>
        public static Enum GetValueAsEnum(Enum section, Enum key, Type enumType)
        {
            string text = GetValue(section, key);
            Enum result = ParseEnum(enumType, text);
            if (result == null && text.Trim().Length > 0)
                return null;
            return result ?? (Enum)Enum.GetValues(enumType).GetValue(0);
        }

        /// <summary>A list value (items separated by commas) with each item as a member of the enum type; unknown items are skipped.</summary>
        public static List<object> GetValueAsList(Enum section, Enum key, Type enumType)
        {
            List<object> list = new List<object>();
            foreach (string item in SplitList(GetValue(section, key)))
            {
                Enum value = ParseEnum(enumType, item);
                if (value != null)
                    list.Add(value);
            }
            return list;
        }

        public static List<object> GetValueAsList(Enum section, Enum key)
        {
            return SplitList(GetValue(section, key)).Cast<object>().ToList();
        }

        public static List<T> GetValueAsList<T>(Enum section, Enum key)
        {
            List<T> list = new List<T>();
            foreach (string item in SplitList(GetValue(section, key)))
            {
                if (typeof(T).IsEnum)
                {
                    Enum value = ParseEnum(typeof(T), item);
                    if (value != null)
                        list.Add((T)(object)value);
                }
                else
                {
                    list.Add((T)Convert.ChangeType(item, typeof(T), CultureInfo.InvariantCulture));
                }
            }
            return list;
        }

        /// <summary>
        /// Stores a value (lists are kept comma separated); returns true when the stored value
        /// changed.
        /// </summary>
        public static bool SetParameterValue(Enum section, Enum key, object value, EditSources source)
        {
            return SetText(section.ToString(), key.ToString(), ToText(value), source);
        }

        /// <summary>
        /// Imports the plain parameters file if present, then renames it so it is applied once.
        /// Returns true when a file was imported.
        /// </summary>
        public static bool ImportParametersFromFile()
        {
            string file = SQLiteDatabasePaths.ToLocalPath(IMPORT_FILE);
            if (!File.Exists(file))
                return false;
            string section = string.Empty;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0 || section.Length == 0)
                    continue;
                SetText(section, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim(), EditSources.File);
            }
            string done = file + ".imported";
            if (File.Exists(done))
                File.Delete(done);
            File.Move(file, done);
            return true;
        }

        /// <summary>
        /// Writes every parameter whose value differs from its default (undeclared ones: from
        /// empty) to the file, in the import file's format. Returns true when written.
        /// </summary>
        public static bool CreateDeltaParamsFile(string fileName)
        {
            try
            {
                SortedDictionary<string, SortedDictionary<string, string>> delta = new SortedDictionary<string, SortedDictionary<string, string>>();
                lock (sync)
                {
                    EnsureLoaded();
                    foreach (KeyValuePair<string, string> pair in values)
                    {
                        Parameter par;
                        string def = definitions.TryGetValue(pair.Key, out par) ? par.DefaultValue : string.Empty;
                        if (pair.Value == def)
                            continue;
                        int dot = pair.Key.IndexOf('.');
                        string section = pair.Key.Substring(0, dot);
                        if (!delta.ContainsKey(section))
                            delta[section] = new SortedDictionary<string, string>();
                        delta[section][pair.Key.Substring(dot + 1)] = pair.Value;
                    }
                }
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, SortedDictionary<string, string>> section in delta)
                {
                    sb.Append('[').Append(section.Key).Append("]\r\n");
                    foreach (KeyValuePair<string, string> par in section.Value)
                        sb.Append(par.Key).Append('=').Append(par.Value).Append("\r\n");
                }
                fileName = SQLiteDatabasePaths.ToLocalPath(fileName);
                string folder = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                File.WriteAllText(fileName, sb.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static string Id(Enum section, Enum key)
        {
            return section.ToString() + "." + key.ToString();
        }

        internal static string ToText(object value)
        {
            if (value == null)
                return string.Empty;
            string text = value as string;
            if (text != null)
                return text;
            if (value is IEnumerable)
                return string.Join(",", ((IEnumerable)value).Cast<object>().Select(ToText));
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static bool ParseBool(string text)
        {
            text = (text ?? string.Empty).Trim();
            return text.Equals("true", StringComparison.OrdinalIgnoreCase) || text == "1"
                || text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("yes", StringComparison.OrdinalIgnoreCase);
        }

        internal static Enum ParseEnum(Type enumType, string text)
        {
            text = (text ?? string.Empty).Trim();
            if (text.Length == 0)
                return null;
            try
            {
                object value = Enum.Parse(enumType, text, true);
                long number;
                if (long.TryParse(text, out number) && !Enum.IsDefined(enumType, value))
                    return null;
                return (Enum)value;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static IEnumerable<string> SplitList(string text)
        {
            return text.Split(ListSeparators, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0);
        }

        private static void EnsureLoaded()
        {
            if (!loaded)
                LoadParameters();
        }

        private static bool SetText(string section, string name, string text, EditSources source)
        {
            string id = section + "." + name;
            lock (sync)
            {
                EnsureLoaded();
                string old;
                if (values.TryGetValue(id, out old) && old == text)
                    return false;
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO " + TABLE_NAME
                    + " (SECTION, NAME, VALUE, SOURCE) VALUES (@section, @name, @value, @source)", SQLiteDatabase.Connection))
                {
                    cmd.Parameters.AddWithValue("@section", section);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@value", text);
                    cmd.Parameters.AddWithValue("@source", source.ToString());
                    cmd.ExecuteNonQuery();
                }
                string previous = old ?? GetDefaultText(id);
                values[id] = text;
                return previous != text;
            }
        }

        private static string GetDefaultText(string id)
        {
            Parameter par;
            return definitions.TryGetValue(id, out par) ? par.DefaultValue : string.Empty;
        }
    }
}
