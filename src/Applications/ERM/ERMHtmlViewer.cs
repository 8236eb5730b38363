/*
 * Shows a local HTML file, such as a page built from a communication note, in a WebBrowser
 * control. The constructor turns the given path into an absolute file URI and starts navigation at
 * once. The left header button goes to the main menu. The right one reopens ERMCompanyCommsUI with
 * the communications this window received, so the list window gets the same set back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.ExtensionMethods;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.ERM.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.ERM
{
    public class ERMHtmlViewer : HRAppWindow
    {
        private IContainer components;
        private WebBrowser webBrowser;
        /// <summary>
        /// Held only so it can be passed back when returning to the communications list.
        /// </summary>
        private CommunicationJson communications;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = FontDimension.XXLarge;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new Font("Arial", 10F, FontStyle.Regular);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new Point(142, 198);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(240, 200);
            // 
            // ERMHtmlViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.webBrowser);
            this.Name = "ERMHtmlViewer";
            this.Size = new Size(698, 782);
            this.Controls.SetChildIndex(this.webBrowser, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ERMHtmlViewer()
        {
            InitializeComponent();
        }

        public ERMHtmlViewer(string language, HRUser user, HRAppData appData, string htmlPath, CommunicationJson communications) :
            base(language, user, appData)
        {
            this.InitializeComponent();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconBackgroundOrange;
            btnHeaderSx.Click += this.btnHeaderSx_Click;

            this.communications = communications;

            // FileInfo.FullName resolves a relative path to an absolute one, which the Uri
            // constructor needs to form a file URI.
            var u = new Uri(new System.IO.FileInfo(htmlPath).FullName);
            webBrowser.Navigate(u);

        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            base.RequestNewHRAppWindow(typeof(ERMCompanyCommsUI), _language, this.communications);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
    }
}
