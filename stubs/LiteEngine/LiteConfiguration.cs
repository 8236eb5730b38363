// Stand-in for the external engine program's configuration reader (the engine itself is not
// here): reads the engine's name, version and reader capabilities from its settings file.
using System;
using System.IO;

namespace LiteEngine
{
    public class LiteConfiguration
    {
        public LiteConfiguration()
        {
            Name = "Lite";
            Version = string.Empty;
        }

        public string Name { get; private set; }
        public string Version { get; private set; }
        public bool isInternalReaderBidirectional { get; private set; }
        public bool canInternalReaderValnotiaCards { get; private set; }

        public string DisplayNameVersion
        {
            get { return Version.Length > 0 ? Name + " " + Version : Name; }
        }

        /// <summary>
        /// Reads key=value lines (Name, Version, InternalReaderBidirectional,
        /// InternalReaderValnotiaCards); a missing file leaves the defaults.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                return;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                int eq = raw.IndexOf('=');
                if (eq <= 0)
                    continue;
                string key = raw.Substring(0, eq).Trim();
                string value = raw.Substring(eq + 1).Trim();
                if (key.Equals("Name", StringComparison.OrdinalIgnoreCase))
                    Name = value;
                else if (key.Equals("Version", StringComparison.OrdinalIgnoreCase))
                    Version = value;
                else if (key.Equals("InternalReaderBidirectional", StringComparison.OrdinalIgnoreCase))
                    isInternalReaderBidirectional = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
                else if (key.Equals("InternalReaderValnotiaCards", StringComparison.OrdinalIgnoreCase))
                    canInternalReaderValnotiaCards = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
