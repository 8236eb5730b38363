// Stand-in for the maker's general helpers in the CommonUtilities namespace: processes, folders,
// year-month values, colour strings and the network settings of the plain device.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CommonUtilities
{
    public static class ProcessManager
    {
        public static bool IsProcessRunning(string processName)
        {
            return GetProcesses(processName).Length > 0;
        }

        public static void KillProcessByName(string processName)
        {
            foreach (Process process in GetProcesses(processName))
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
                catch (global::System.ComponentModel.Win32Exception)
                {
                }
            }
        }

        private static Process[] GetProcesses(string processName)
        {
            string name = Path.GetFileNameWithoutExtension(processName ?? string.Empty);
            try
            {
                return Process.GetProcessesByName(name);
            }
            catch (InvalidOperationException)
            {
                return new Process[0];
            }
        }
    }

    public static class Paths
    {
        /// <summary>
        /// Creates the folder when it does not exist yet.
        /// </summary>
        public static bool CheckFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return true;
        }
    }

    /// <summary>
    /// A month of a year, compared by year and then month.
    /// </summary>
    public sealed class YearMonth : IComparable<YearMonth>, IEquatable<YearMonth>
    {
        public int Year { get; private set; }

        public int Month { get; private set; }

        public YearMonth(int year, int month)
        {
            DateTime first = new DateTime(year, 1, 1).AddMonths(month - 1);
            Year = first.Year;
            Month = first.Month;
        }

        public YearMonth(DateTime date)
            : this(date.Year, date.Month)
        {
        }

        public static YearMonth Current
        {
            get { return new YearMonth(DateTime.Today); }
        }

        public DateTime FirstDay
        {
            get { return new DateTime(Year, Month, 1); }
        }

        public DateTime LastDay
        {
            get { return FirstDay.AddMonths(1).AddDays(-1); }
        }

        public YearMonth AddMonths(int months)
        {
            return new YearMonth(FirstDay.AddMonths(months));
        }

        public int CompareTo(YearMonth other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            return (Year * 12 + Month).CompareTo(other.Year * 12 + other.Month);
        }

        public bool Equals(YearMonth other)
        {
            return !ReferenceEquals(other, null) && Year == other.Year && Month == other.Month;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as YearMonth);
        }

        public override int GetHashCode()
        {
            return Year * 12 + Month;
        }

        public override string ToString()
        {
            return ToString("MM/YYYY");
        }

        /// <summary>
        /// Formats with the tokens YYYY/yyyy (year), YY/yy (two-digit year), MM (month) and M.
        /// </summary>
        public string ToString(string format)
        {
            string result = format ?? string.Empty;
            result = result.Replace("YYYY", "\u0001").Replace("yyyy", "\u0001");
            result = result.Replace("YY", "\u0002").Replace("yy", "\u0002");
            result = result.Replace("MM", "\u0003").Replace("M", "\u0004");
            return result.Replace("\u0001", Year.ToString("0000"))
                .Replace("\u0002", (Year % 100).ToString("00"))
                .Replace("\u0003", Month.ToString("00"))
                .Replace("\u0004", Month.ToString());
        }

        public static bool operator ==(YearMonth a, YearMonth b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(YearMonth a, YearMonth b)
        {
            return !(a == b);
        }

        public static bool operator <(YearMonth a, YearMonth b)
        {
            return Compare(a, b) < 0;
        }

        public static bool operator >(YearMonth a, YearMonth b)
        {
            return Compare(a, b) > 0;
        }

        public static bool operator <=(YearMonth a, YearMonth b)
        {
            return Compare(a, b) <= 0;
        }

        public static bool operator >=(YearMonth a, YearMonth b)
        {
            return Compare(a, b) >= 0;
        }

        private static int Compare(YearMonth a, YearMonth b)
        {
            if (ReferenceEquals(a, null))
            {
                return ReferenceEquals(b, null) ? 0 : -1;
            }
            return a.CompareTo(b);
        }
    }

    /// <summary>
    /// Colours as strings "#RR-GG-BB" (hex), also read as "#RRGGBB" or "RRGGBB".
    /// </summary>
    public static class ColorsFunctions
    {
        public static Color GetColorFromRGB(string rgb)
        {
            string hex = (rgb ?? string.Empty).Replace("#", string.Empty).Replace("-", string.Empty).Trim();
            if (hex.Length == 8)
            {
                hex = hex.Substring(2);
            }
            if (hex.Length != 6)
            {
                throw new FormatException("Not a colour: " + rgb);
            }
            return Color.FromArgb(
                int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber),
                int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber),
                int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber));
        }

        public static string GetRGBFromColor(Color color)
        {
            return string.Format("#{0:X2}-{1:X2}-{2:X2}", color.R, color.G, color.B);
        }
    }

    /// <summary>
    /// Network settings of the plain device, kept in device.settings; the host's own address is
    /// reported when no address is set there.
    /// </summary>
    public static class NetworkInterfacesInfo
    {
        public static bool DhcpEnabled
        {
            get { return DeviceSettings.GetBool("DhcpEnabled", true); }
            set { DeviceSettings.Set("DhcpEnabled", value ? "1" : "0"); }
        }

        public static string IpAddress
        {
            get { return DeviceSettings.Get("IpAddress", GetHostAddress()); }
            set { DeviceSettings.Set("IpAddress", value); }
        }

        public static string SubnetMask
        {
            get { return DeviceSettings.Get("SubnetMask", string.Empty); }
            set { DeviceSettings.Set("SubnetMask", value); }
        }

        public static string DefaultGateway
        {
            get { return DeviceSettings.Get("DefaultGateway", string.Empty); }
            set { DeviceSettings.Set("DefaultGateway", value); }
        }

        public static string PrimaryDns
        {
            get { return DeviceSettings.Get("PrimaryDns", string.Empty); }
            set { DeviceSettings.Set("PrimaryDns", value); }
        }

        public static string SecondaryDns
        {
            get { return DeviceSettings.Get("SecondaryDns", string.Empty); }
            set { DeviceSettings.Set("SecondaryDns", value); }
        }

        public static string PrimaryDomain
        {
            get { return DeviceSettings.Get("PrimaryDomain", string.Empty); }
            set { DeviceSettings.Set("PrimaryDomain", value); }
        }

        public static string GetIpAddress()
        {
            return DhcpEnabled ? GetHostAddress() : IpAddress;
        }

        /// <summary>
        /// The plain device has no DHCP client of its own: nothing to renew.
        /// </summary>
        public static void IpRenew()
        {
            DeviceLog.Write("IP address renew requested");
        }

        private static string GetHostAddress()
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    UnicastIPAddressInformation address = nic.GetIPProperties().UnicastAddresses
                        .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                    if (address != null)
                    {
                        return address.Address.ToString();
                    }
                }
            }
            catch (NetworkInformationException)
            {
            }
            return string.Empty;
        }
    }
}
