/*
 * Full-screen borderless form that shows one text label while the application loads. PopupText and
 * AppendText replace or extend the label, then pump messages so it repaints at once. MakeAsDialog
 * instead blocks in a message loop until the user taps four screen corners in order. Dispose only
 * starts a timer, and the real disposal happens on its first tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IxmeTia
{
    /// <summary>
    /// Form to rapidly draw text on screen
    /// </summary>
    public partial class SplashScreen : Form
    {
        /// <summary>
        /// Side in pixels of the square corner zones used by the closing gesture, and also the
        /// height of the strip left free below the label.
        /// </summary>
        private const int CLOSING_AREA = 100;
        const float defFontSize = 36;
        const int defHeight = 480;

        /// <summary>
        /// Progress through the corner gesture: 0 none, 1 top-left, 2 top-right, 3 bottom-right.
        /// </summary>
        int closingStatus = 0;
        bool closed = false;

        public override string Text
        {
            get
            {
                // Returns empty while lblLoading does not exist yet, e.g. if Text is read before
                // InitializeComponent has run.
                if (lblLoading != null) return lblLoading.Text;
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Create the object
        /// </summary>
        public SplashScreen()
        {
            InitializeComponent();
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            int y = (this.Size.Height - lblLoading.Size.Height) / 2;
            // The font scales with screen height relative to 480 and is capped at 36: a height of
            // 800 gives 60, capped to 36, while a height of 320 gives 24.
            float f = defFontSize * this.Height / defHeight;
            // E.g. on a screen 800 high with the designer's 81-pixel label, y = 359, so the label
            // top sits at 143 and its height is the client height minus 143 minus 100.
            lblLoading.Location = new Point(0, (int)(0.4 * y));
            lblLoading.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - lblLoading.Location.Y - CLOSING_AREA);
            lblLoading.Font = new Font(lblLoading.Font.Name, (f > defFontSize) ? defFontSize : f, FontStyle.Regular);
            lblLoading.Text = string.Empty;
            this.BringToFront();            
        }

        /// <summary>
        /// Append text to the window
        /// </summary>
        /// <param name="textToAppend">The text to be appended</param>
        public void AppendText(string textToAppend)
        {
            PopupText(lblLoading.Text + textToAppend);
        }

        /// <summary>
        /// Show text to the window
        /// </summary>
        /// <param name="text">The text to be shown</param>
        public void PopupText(string text)
        {
            // Unhooks the corner gesture so it cannot close the window while it shows progress
            // text; DoEvents lets the form paint without returning to the message loop.
            this.MouseDown -= SplashScreen_MouseDown;
            lblLoading.Text = text;
            this.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Show the window and remain opened until PAGE_UP and PAGE_DOWN are pressed on the corners
        /// </summary>
        public void MakeAsDialog()
        {
            this.MouseDown += SplashScreen_MouseDown;
            Show();
            Thread.Sleep(1000);
            // Busy-waits while pumping messages until the fourth corner tap sets closed.
            while (!closed)
            {
                Application.DoEvents();
            }            
        }              

        /// <summary>
        /// Close the window
        /// </summary>
        new public void Dispose()
        {
            // Hides Form.Dispose only when called through a SplashScreen reference, and defers
            // disposal to the timer's first tick 1000 ms later.
            disposingTimer.Enabled = true; 
        }

        private void disposingTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so base.Dispose runs only once.
            disposingTimer.Enabled = false;
            base.Dispose();
        }

        private void SplashScreen_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctrl = (sender as Control);
            // A top-left tap always restarts the sequence at step 1, and any tap outside the next
            // expected corner resets it to 0.
            if (e.Y < CLOSING_AREA && e.X < CLOSING_AREA)
            {
                closingStatus = 1;
                return;
            }

            if (closingStatus == 1 && e.Y < CLOSING_AREA && e.X > ctrl.Width - CLOSING_AREA)
            {
                closingStatus = 2;
                return;
            }

            if (closingStatus == 2 && e.Y > ctrl.Height - CLOSING_AREA && e.X > ctrl.Width - CLOSING_AREA)
            {
                closingStatus = 3;
                return;
            }

            if (closingStatus == 3 && e.Y > ctrl.Height - CLOSING_AREA && e.X < CLOSING_AREA)
            {
                closed = true;
                this.Close();
                return;
            } 
            
            closingStatus = 0;
        }

    }
}
