// Stand-in for the maker's dial-up (GPRS/RAS) connections: the plain device has no modem, so a
// dial reports a failed connection at once.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonUtilities.RAS
{
    public enum RasResult
    {
        SUCCESS = 0,
        ERROR_NO_DEVICE,
        ERROR_NOT_CONNECTED,
    }

    public enum RasConnectionStatus
    {
        DISCONNECTED = 0,
        CONNECTING,
        CONNECTED,
    }

    public delegate void DialConnectionStatusChangedEventHandler(object sender, RasConnectionStatus status, RasResult result);

    public class RasEntry
    {
        public event DialConnectionStatusChangedEventHandler DialConnectionStatusChanged;

        public string Name { get; private set; }

        public bool Asynchronous { get; private set; }

        /// <summary>
        /// The open connection; always null on the plain device.
        /// </summary>
        public object Connection { get; private set; }

        public RasEntry(string name, bool asynchronous)
        {
            Name = name;
            Asynchronous = asynchronous;
        }

        /// <summary>The dial-up entries the device knows: the RasEntries line of device.settings.</summary>
        public static List<string> GetEntryNames()
        {
            return DeviceSettings.Get("RasEntries", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToList();
        }

        public RasResult TryDial()
        {
            DeviceLog.Write("RAS dial on " + Name + ": no modem");
            if (DialConnectionStatusChanged != null)
            {
                DialConnectionStatusChanged(this, RasConnectionStatus.DISCONNECTED, RasResult.ERROR_NO_DEVICE);
            }
            return RasResult.ERROR_NO_DEVICE;
        }

        public RasResult Hangup()
        {
            Connection = null;
            return RasResult.SUCCESS;
        }
    }
}
