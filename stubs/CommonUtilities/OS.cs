// Stand-in for the maker's operating-system helpers (full screen, on-screen keyboard, volume,
// power, clock): plain stand-ins that keep the requested state and log what a device would do.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtilities.OS
{
    /// <summary>
    /// On-screen keyboard layouts. Names of one layout are aliases.
    /// </summary>
    public enum SipType
    {
        None = 0,
        Numeric,
        Alphanumeric,
        Numeric_Grid,
        NUM_ETHERNET,
        OskUSCulture,
        OskUSPassword,
        Auto,
        NumPad = Numeric,
        NUMERICKEYPAD = Numeric,
        VirtualNumericKeypad = Numeric,
        Keyboard = Alphanumeric,
        ALPHA_KEYBOARD = Alphanumeric,
        VirtualKeypad = Alphanumeric,
    }

    /// <summary>
    /// On-screen keyboard: the plain device has a physical keyboard, so showing only records the
    /// state and raises the events; the keyboard takes no screen space.
    /// </summary>
    public static class Sip
    {
        public static event EventHandler SIPShowed;

        public static event EventHandler SIPHidden;

        public static SipType CurrentType { get; private set; }

        public static bool Visible { get; private set; }

        public static Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }

        public static void ShowSip(SipType type)
        {
            CurrentType = type;
            if (type == SipType.None)
            {
                HideSip();
                return;
            }
            Visible = true;
            if (SIPShowed != null)
            {
                SIPShowed(null, EventArgs.Empty);
            }
        }

        public static void HideSip()
        {
            if (!Visible)
            {
                return;
            }
            HideSip_Forced();
        }

        public static void HideSip_Forced()
        {
            Visible = false;
            CurrentType = SipType.None;
            if (SIPHidden != null)
            {
                SIPHidden(null, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Full screen of the device: the state is kept; the program's own main form sizes itself.
    /// </summary>
    public static class FullScreenEngine
    {
        public static bool IsFullScreen { get; private set; }

        public static void SetFullScreen(bool fullScreen)
        {
            IsFullScreen = fullScreen;
        }
    }

    public static class Volume
    {
        public static int Level { get; private set; }

        public static void SetVolume(int level)
        {
            Level = level;
            DeviceLog.Write("volume set to " + level);
        }
    }

    public static class PowerManagement
    {
        public static bool PowerOn { get; private set; }

        public static int BrightnessPowerOn { get; private set; }

        public static int BrightnessPowerOff { get; private set; }

        public static int DisplayOffTime { get; private set; }

        public static int BacklightOffTime { get; private set; }

        /// <summary>
        /// Switches the display on (true) or lets it go to its idle state (false).
        /// </summary>
        public static void ChangePowerState(bool on)
        {
            PowerOn = on;
        }

        public static void SetBrightnessLevels(int powerOn, int powerOff)
        {
            BrightnessPowerOn = powerOn;
            BrightnessPowerOff = powerOff;
        }

        public static void SetUserIdleTimeouts(int displayOffTime, int backlightOffTime)
        {
            DisplayOffTime = displayOffTime;
            BacklightOffTime = backlightOffTime;
        }
    }

    public delegate void SystemTimeChangedEventHandler(int diff_sec, int rtt_msec);

    /// <summary>
    /// System clock of the plain device: the host clock is not changed; the difference between
    /// the time set and the host clock is kept and Now returns the device time.
    /// </summary>
    public static class SysTime
    {
        private static TimeSpan _offset = TimeSpan.Zero;

        public static event SystemTimeChangedEventHandler SystemTimeChangedEvent;

        public static bool AutoDST { get; set; }

        public static string TimeZone { get; private set; }

        public static DateTime Now
        {
            get { return DateTime.Now + _offset; }
        }

        public static void UpdateSystemTime(int rttMsec, DateTime newTime)
        {
            TimeSpan newOffset = newTime - DateTime.Now;
            int diff = (int)(newOffset - _offset).TotalSeconds;
            _offset = newOffset;
            DeviceLog.Write("system time set to " + newTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (SystemTimeChangedEvent != null)
            {
                SystemTimeChangedEvent(diff, rttMsec);
            }
        }

        public static void SetTimeZone(string timeZone)
        {
            TimeZone = timeZone;
            DeviceLog.Write("time zone set to " + timeZone);
        }
    }
}

namespace CommonUtilities.OS
{
    /// <summary>The terminal's beeps; a configuration parameter chooses one for each event.</summary>
    public enum BeepType
    {
        NoBeep,
        MBICONASTERISK,
        HR_2200Hz_250ms,
    }

    /// <summary>Stand-in for the buzzer: each beep is written to the device log.</summary>
    public static class Sounds
    {
        public static void SystemBeep(BeepType beep)
        {
            if (beep != BeepType.NoBeep)
                DeviceLog.Write("Beep " + beep);
        }
    }
}
