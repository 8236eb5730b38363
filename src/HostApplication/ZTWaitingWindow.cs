using System.Drawing;

using CommonUtilities.Localization;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.HostApplication
{
    /// <summary>
    /// Overlay shown by ZTWindowsManager over the current window while it waits for a long
    /// operation: it covers the host and shows a "please wait" message.
    /// </summary>
    public class ZTWaitingWindow : ZTUserControlBase
    {
        private ZTControlText lblWait;

        public ZTWaitingWindow()
        {
            this.SuspendLayout();

            lblWait = new ZTControlText();
            lblWait.Name = "lblWait";
            lblWait.Location = new Point(40, 233);
            lblWait.Size = new Size(400, 100);
            lblWait.HexBackColor = "#FF-FF-FF";
            lblWait.HexForeColor = "#54-54-54";
            lblWait.BorderThickness = new int[] { 2, 2, 2, 2 };
            lblWait.HexBorderColor = "#A0-A0-A0";
            lblWait.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            lblWait.TextDimension = FontDimension.Large;
            lblWait.Text = "Please wait...";

            this.Name = "ZTWaitingWindow";
            this.Location = new Point(0, 0);
            this.Size = new Size(480, 800);
            this.HexBackColor = "#C0-C0-C0";
            this.Controls.Add(lblWait);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fits the host and takes the current language's text each time it is shown.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible)
                return;

            if (this.Parent != null)
            {
                this.Size = this.Parent.ClientSize;
                lblWait.Location = new Point((this.Width - lblWait.Width) / 2, (this.Height - lblWait.Height) / 2);
            }
            lblWait.Text = Localize.GetStringLocalized("GLOBAL", "pleaseWait", "Please wait...");
        }
    }
}
