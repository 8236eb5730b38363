// Stand-in for the maker's timers: a periodic Windows Forms timer, and a countdown that raises
// CountdownFinish once when its time runs out unless it is retriggered or stopped first.
using System;

namespace ZTUtilities.Timers
{
    public class Timer : System.Windows.Forms.Timer
    {
        public Timer(int interval)
        {
            Interval = Math.Max(1, interval);
        }
    }

    public class CountdownTimer : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public event EventHandler CountdownFinish;

        /// <summary>Countdown length in milliseconds.</summary>
        public int Timeout { get; private set; }

        public bool IsRunning
        {
            get { return timer.Enabled; }
        }

        public CountdownTimer(int timeout)
        {
            Timeout = timeout;
            timer.Tick += Timer_Tick;
        }

        public void Start()
        {
            timer.Stop();
            timer.Interval = Math.Max(1, Timeout);
            timer.Start();
        }

        /// <summary>Starts the countdown again from the full time.</summary>
        public void Retrigger()
        {
            Start();
        }

        /// <summary>Starts the countdown again with a new time.</summary>
        public void Retrigger(int timeout)
        {
            Timeout = timeout;
            Start();
        }

        /// <summary>Stops without raising CountdownFinish.</summary>
        public void ForceStop()
        {
            timer.Stop();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            EventHandler handler = CountdownFinish;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
