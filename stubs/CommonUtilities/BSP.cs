// Stand-in for the maker's board support package: form factor, ids, version, readers, relays,
// serial ports and backlight of a plain device described by device.settings.
using System;
using System.Collections.Generic;
using System.IO;
using ZTUtilities.Queues;

namespace CommonUtilities.BSP
{
    /// <summary>
    /// Device families. Names of other product generations that mean the same family are aliases.
    /// </summary>
    public enum FormFactors
    {
        UNKNOWN = 0,
        DESK,
        PORTABLE,
        SMARTPHONE,
        Evo,
        FX,
        AIO,
        Q80,
        Phone2,
        Phone3,
        Phone4,
        X900 = DESK,
        Tablet = DESK,
        Maxi = DESK,
        X851 = PORTABLE,
        Cradle = PORTABLE,
        Midi = PORTABLE,
        ZTMS = SMARTPHONE,
        Mini = SMARTPHONE,
    }

    public static class BspFormFactor
    {
        private static FormFactors? _formFactor;

        /// <summary>
        /// Reads the form factor from device.settings (key FormFactor); DESK when missing or unknown.
        /// </summary>
        public static void UploadFormFactor()
        {
            FormFactors value;
            string text = DeviceSettings.Get("FormFactor", "DESK");
            _formFactor = Enum.TryParse(text, true, out value) ? value : FormFactors.DESK;
        }

        public static FormFactors GetFormFactor()
        {
            if (!_formFactor.HasValue)
            {
                UploadFormFactor();
            }
            return _formFactor.Value;
        }

        public static string GetResourcesRelativePath()
        {
            return DeviceSettings.Get("ResourcesRelativePath", GetFormFactor().ToString());
        }
    }

    public static class BspId
    {
        public static string GetUniqueId()
        {
            return DeviceSettings.Get("UniqueId", "00:00:00:00:00:00:00:00");
        }

        public static string GetTerminalModel()
        {
            return DeviceSettings.Get("TerminalModel", GetFormactorName());
        }

        public static string GetDefaultTerminalName()
        {
            return DeviceSettings.Get("TerminalName", "TERMINAL");
        }

        public static string GetMacAddress()
        {
            return DeviceSettings.Get("MacAddress", "00-00-00-00-00-00");
        }

        private static string GetFormactorName()
        {
            return BspFormFactor.GetFormFactor().ToString();
        }
    }

    public static class BspVersion
    {
        public static string Version
        {
            get { return DeviceSettings.Get("BspVersion", "0.0"); }
        }
    }

    public enum READER_ID
    {
        UNDEFINED = 0,
        BADGE = 1,
        DOOR = 3,
        TCP_SOCKET_INTERNAL = 12,
        RES_DIGITAL_READER = 20,
        ITRES = 21,
        LEAF = 22,
        SMARTWATCH = 23,
        QRREADER = 24,
        READER_ID_1 = BADGE,
        READER_ID_3 = DOOR,
        TCP_SOCKET_IN = BADGE,
        TCP_SOCKET_OUT = DOOR,
    }

    public enum READER_TECHNOLOGY
    {
        NONE = 0,
        MAGNETIC,
        RFID_433_MHZ,
    }

    /// <summary>
    /// Badge readers of the plain device: no hardware; reads put in with PushRead are queued and
    /// handed out by GetDataFromReader, as a real reader's buffer would. An open reader also takes
    /// reads from its folder \Flash Disk\Queues\READER_n (n its number), one file of raw data a
    /// read, as the named message queues do, so another program or a shell can put a card on it.
    /// </summary>
    public static class BspReaders
    {
        private class Read
        {
            public READER_ID Reader;
            public string Data;
            public int Direction;
        }

        private static readonly Queue<Read> _reads = new Queue<Read>();
        private static readonly Dictionary<READER_ID, READER_TECHNOLOGY> _open = new Dictionary<READER_ID, READER_TECHNOLOGY>();
        private static readonly Dictionary<READER_ID, MessageQueue> _folders = new Dictionary<READER_ID, MessageQueue>();

        public static bool OpenDevice(READER_ID reader, READER_TECHNOLOGY technology, int baudRate)
        {
            lock (_open)
            {
                _open[reader] = technology;
                _folders[reader] = new MessageQueue("READER_" + (int)reader, MessageQueueAccess.Read);
                _folders[reader].Create(int.MaxValue, int.MaxValue);
            }
            return true;
        }

        public static void CloseAllDevices()
        {
            lock (_open)
            {
                _open.Clear();
                _folders.Clear();
            }
        }

        public static void RefreshCore()
        {
        }

        /// <summary>
        /// The plain device has no serial reader ports: 0 means none.
        /// </summary>
        public static uint GetSerialPortFromReader(READER_ID reader)
        {
            return 0;
        }

        public static uint GetSerialPortFromReader(READER_ID reader, READER_TECHNOLOGY technology)
        {
            return 0;
        }

        /// <summary>
        /// Queues a badge read as if the reader had read it (direction as the reader reports it).
        /// </summary>
        public static void PushRead(READER_ID reader, string data, int direction)
        {
            lock (_reads)
            {
                _reads.Enqueue(new Read { Reader = reader, Data = data, Direction = direction });
            }
        }

        public static bool GetDataFromReader(ref string data, ref int direction, ref READER_ID reader)
        {
            lock (_reads)
            {
                if (_reads.Count == 0)
                {
                    return GetDataFromFolders(ref data, ref direction, ref reader);
                }
                Read read = _reads.Dequeue();
                data = read.Data;
                direction = read.Direction;
                reader = read.Reader;
                return true;
            }
        }

        /// <summary>
        /// The first read waiting in an open reader's folder (no direction reported).
        /// </summary>
        private static bool GetDataFromFolders(ref string data, ref int direction, ref READER_ID reader)
        {
            lock (_open)
            {
                foreach (KeyValuePair<READER_ID, MessageQueue> folder in _folders)
                {
                    string read;
                    if (folder.Value.CurrentMessages > 0 && folder.Value.Read(0, out read))
                    {
                        data = read;
                        direction = 0;
                        reader = folder.Key;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Badge data are taken as read: the decoded code is the raw data without spaces.
        /// </summary>
        public static bool DecodeData(string rawData, int codify, out string decodedData)
        {
            decodedData = rawData == null ? null : rawData.Replace(" ", string.Empty);
            return !string.IsNullOrEmpty(decodedData);
        }

        /// <summary>
        /// Plant, ticket and name are read from raw data written as plant|ticket|name.
        /// </summary>
        public static bool DecodeValnotiaData(READER_ID reader, string rawData, out string plant, out string ticket, out string name)
        {
            plant = ticket = name = string.Empty;
            if (string.IsNullOrEmpty(rawData))
            {
                return false;
            }
            string[] parts = rawData.Split('|');
            if (parts.Length < 3)
            {
                return false;
            }
            plant = parts[0];
            ticket = parts[1];
            name = parts[2];
            return true;
        }

        public static bool DecodeValnotiaUID(string rawData, out string decodedData)
        {
            return DecodeData(rawData, 0, out decodedData);
        }
    }

    public static class BspSerialPorts
    {
        /// <summary>
        /// No serial devices answer on the plain device.
        /// </summary>
        public static bool SerialCommand(uint port, string command, ref string answer)
        {
            return false;
        }
    }

    public static class BspRelais
    {
        /// <summary>
        /// The plain device has no relays: the closing is logged in the device log file.
        /// </summary>
        public static bool CloseRelay(int relay, int durationMs)
        {
            DeviceLog.Write(string.Format("relay {0} closed for {1} ms", relay, durationMs));
            return true;
        }
    }

    public static class BspPowerManagement
    {
        public static int CurrentPowerOnBrightness { get; private set; }

        public static void SetCurrentPowerOnBrightness(int level)
        {
            CurrentPowerOnBrightness = level;
        }
    }
}
