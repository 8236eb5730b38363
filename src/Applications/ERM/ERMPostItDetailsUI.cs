/*
 * Shows one notification in its own window: its title goes into a label and its text into an
 * embedded browser as generated HTML. ProcessData marks the note as read through the logged user's
 * login data and, when that succeeds, removes it from the shared notification collection. The
 * right header button reopens the list window with that same collection, so a note read here no
 * longer appears there. The left header button returns to the main menu. The browser cancels
 * navigation to any URL with a host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeTia.Applications.ERM
{
    public partial class ERMPostItDetailsUI : IxmeTia.HostApplication.HRAppWindow
    {
        /// <summary>
        /// The collection shared with the list window; this window only removes the shown note from
        /// it, after mark-as-read succeeds.
        /// </summary>
        private IxmeTia.Interfaces.ERM.Classes.NotificationJson notifications;
        private IxmeTia.Interfaces.ERM.Classes.Notification postItDetail;

        public ERMPostItDetailsUI()
        {
            InitializeComponent();
        }

        public ERMPostItDetailsUI(string language, ZTTransactions.Classes.HRUser user,
                                              IxmeTia.HostApplication.HRAppData appData,
                                              IxmeTia.Interfaces.ERM.Classes.Notification postIt,
                                              IxmeTia.Interfaces.ERM.Classes.NotificationJson notifications)
            : base(language, user, appData)
        {
            InitializeComponent();

            this.btnHeaderSx.Visible = true;
            this.btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.btn35_01_header_sx;
            this.btnHeaderSx.Click += this.btnHeaderSx_Click;

            postItDetail = postIt;
            this.notifications = notifications;
            lblPostItTitle.HexForeColor = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.ERM_PostItManagement, ZTConfiguration.ParamDef.BkGroundColor);
        }

        public override bool ProcessData()
        {
            // StopWait sits in the finally block, so the wait state ends even if building the HTML
            // or marking as read throws.
            StartWait(false);
            try
            {
                this.lblPostItTitle.Text = postItDetail.Title;
                webBrowser.DocumentText = BuildNotificationHtml();
                var markAsReadResult = postItDetail.MarkAsRead(this.loggedUser.LoginData);
                // Any status above SUCCESS counts as failure: the error is shown and the note
                // stays in the collection; otherwise it is removed.
                if (markAsReadResult.Status > ZTUtilities.WebServiceHandling.StatusValues.SUCCESS)
                    ShowMsgBoxErrorWBS(markAsReadResult.FormattedErrorMessage, out bool showOnlyOnce);
                else
                    notifications.Notes.Remove(postItDetail);
                return true;
            }
            finally
            {
                StopWait();
            }
        }

        public override void Translate()
        {
            base.Translate();
            this.lblWindowTitle.Text = GetApplicationStringLocalized("postItDetail", "Notification Detail");
        }

        private string BuildNotificationHtml()
        {
            string css = "";

            css += "<html>";
            css += "<head>";
            css += "<style type='text/css'>";
            css += "html {";
            css += @"margin: 0px; padding:0;" ;
            css += "}";
            css += "body {";
            css += $"background: url({ZTGraphicLib.GraphicsObjects.FormFactor.GetImageFilePath(ZTGraphicLib.GraphicsObjects.ZTStoredImage.window_background_bis)});";
            css += @"background-repeat: no-repeat;";
            css += @"background-attachment: fixed;";
            // Shifts the background image up by the browser's Top, e.g. Top 278 gives "0px
            // -278px", so the page shows the part of the image at the browser's position.
            css += $"background-position: 0px -{this.webBrowser.Top}px;";
            css += $@"margin: 20px; padding:0;";
            css += "}";
            css += "</style>";
            css += "</head>";

            css += "<body>";
            css += "<font size=5>";
            // The note text goes in as markup, so any HTML it holds is rendered rather than shown
            // as text.
            css += postItDetail.Text;
            css += "</font>";
            css += "</body>";
            css += "</html>";

            return css;
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // Passes the same collection object, so the removal made in ProcessData carries over
            // to the list.
            RequestNewHRAppWindow(typeof(ERMPostItUI), _language, this.notifications);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The about:blank page that DocumentText loads has an empty host and goes through;
            // links to any host are blocked.
            if (e.Url.Host != String.Empty) 
                e.Cancel = true; 
        }
    }
}
