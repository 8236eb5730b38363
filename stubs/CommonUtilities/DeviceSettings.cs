// Stand-in for the maker's device information source: what the device stand-ins report comes
// from the plain key=value file device.settings in the program folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace CommonUtilities
{
    public static class DeviceSettings
    {
        public const string FILE_NAME = "device.settings";

        private static readonly object _lock = new object();
        private static Dictionary<string, string> _values;

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME); }
        }

        public static string Get(string key, string defaultValue)
        {
            lock (_lock)
            {
                if (_values == null)
                {
                    Load();
                }
                string value;
                return _values.TryGetValue(key, out value) && value.Length > 0 ? value : defaultValue;
            }
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            string value = Get(key, null);
            if (value == null)
            {
                return defaultValue;
            }
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Changes a value and writes the file back, keeping the other lines as they are.
        /// </summary>
        public static void Set(string key, string value)
        {
            lock (_lock)
            {
                if (_values == null)
                {
                    Load();
                }
                _values[key] = value ?? string.Empty;
                List<string> lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>();
                bool found = false;
                for (int i = 0; i < lines.Count; i++)
                {
                    int eq = lines[i].IndexOf('=');
                    if (eq > 0 && !lines[i].TrimStart().StartsWith("#") && lines[i].Substring(0, eq).Trim() == key)
                    {
                        lines[i] = key + "=" + _values[key];
                        found = true;
                    }
                }
                if (!found)
                {
                    lines.Add(key + "=" + _values[key]);
                }
                try
                {
                    File.WriteAllLines(FilePath, lines.ToArray());
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private static void Load()
        {
            _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string trimmed = line.Trim();
                int eq = trimmed.IndexOf('=');
                if (trimmed.Length == 0 || trimmed.StartsWith("#") || eq <= 0)
                {
                    continue;
                }
                _values[trimmed.Substring(0, eq).Trim()] = trimmed.Substring(eq + 1).Trim();
            }
        }
    }
}
