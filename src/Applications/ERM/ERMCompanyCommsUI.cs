/*
 * Lists company communications and opens the one the user clicks. ProcessData passes the held
 * communications to Communication.GetAllCommunications, replaces the field with the response and
 * loads its Comms into the scrollable list as ERMCompanyCommItem rows. A click on an item with a
 * note writes that note to a temporary HTML page and opens it in ERMHtmlViewer. A click on an item
 * with only a link downloads the linked document to the temp directory, and only a PDF then opens
 * in ERMCompanyCommsPdfViewer. The communications field goes along to each viewer window, and
 * ERMHtmlViewer hands it back when it reopens this window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.ERM.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.Utility;
using ZTUtilities.WebServiceHandling;
using static CommonUtilities.ConstantValues;

namespace IxmeTia.Applications.ERM
{
    public class ERMCompanyCommsUI : HRAppWindow
    {
        private IContainer components;
        private ZTScrollableList commScrollableList;
        /// <summary>
        /// Starts as the constructor argument, may be null, and is replaced by the service response
        /// in ProcessData; it is then forwarded to every viewer window opened from here.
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
            this.commScrollableList = new ZTScrollableList();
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
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new Font("Arial", 10F, FontStyle.Regular);
            // 
            // commScrollableList
            // 
            this.commScrollableList.AllowScrolling = false;
            this.commScrollableList.BackgroundImage = ZTStoredImage.None;
            this.commScrollableList.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.commScrollableList.ColumnLabels = null;
            this.commScrollableList.DefaultGroupDateFormat = DateTimeFormat.Default;
            this.commScrollableList.GroupByField = "";
            this.commScrollableList.DefaultGroupFieldFormat = null;
            this.commScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.MiddleCenter;
            this.commScrollableList.DefaultGroupFontDimension = FontDimension.XLarge;
            this.commScrollableList.DefaultGroupFontName = ZTControlText.FontName.Bold;
            this.commScrollableList.HeaderFontDimension = FontDimension.Default;
            this.commScrollableList.HeaderFontName = ZTControlText.FontName.Regular;
            this.commScrollableList.HeaderHexForeColor = null;
            this.commScrollableList.HexBackColor = "#C0-C0-C0";
            this.commScrollableList.HexBorderColor = "#A0-A0-A0";
            this.commScrollableList.Location = new Point(33, 151);
            this.commScrollableList.Name = "commScrollableList";
            this.commScrollableList.ScrollMode = ZTScrollableList.ScrollType.Vertical;
            this.commScrollableList.ShowHeader = false;
            this.commScrollableList.Size = new Size(625, 576);
            this.commScrollableList.TabIndex = 7;
            this.commScrollableList.Transparent = true;
            this.commScrollableList.ItemClicked += new ZTScrollableList.ItemClickEventHandler(this.commScrollableList_ItemClicked);
            // 
            // ERMCompanyCommsUI
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.commScrollableList);
            this.Name = "ERMCompanyCommsUI";
            this.Size = new Size(689, 782);
            this.Controls.SetChildIndex(this.commScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ERMCompanyCommsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains with null communications, so the first ProcessData call passes null to
        /// GetAllCommunications.
        /// </summary>
        public ERMCompanyCommsUI(string language, HRUser user, HRAppData appData) : this(language, user, appData, null)
        {
        }

        public ERMCompanyCommsUI(string language, HRUser user, HRAppData appData, CommunicationJson communications) :
            base(language, user, appData)
        {
            InitializeComponent();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconBackgroundOrange;
            // The left header button gets the same handler as the right one, so both return to the
            // main menu.
            btnHeaderSx.Click += this.btnHeaderDx2_Click;

            this.communications = communications;
        }

        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("companyCommunications", "Company communications");
        }

        /// <summary>
        /// Creates or overwrites the file at LocalFilePath, so the caller must set that path first.
        /// The page holds the communication title, a fixed, non-repeating background image with
        /// zero margins, and the decoded note as its body.
        /// </summary>
        private void BuildCommHtmlFile(Communication _commClicked)
        {
            var fs = new FileStream(_commClicked.LocalFilePath, FileMode.Create);
            var hmtlt = new StreamWriter(fs);
            hmtlt.WriteLine("<html>");
            hmtlt.WriteLine("<head>");
            hmtlt.WriteLine(string.Format("<title>{0}</title>", _commClicked.Title));
            hmtlt.WriteLine("<style type='text/css'>");
            hmtlt.WriteLine("html {");
            hmtlt.WriteLine("margin: 0px; padding:0;");
            hmtlt.WriteLine("}");
            hmtlt.WriteLine("body {");
            hmtlt.WriteLine(
                "background: url(" + FormFactor.GetImageFilePath(ZTStoredImage.ScreenBackgroundData) + ");");
            hmtlt.WriteLine("background-repeat: no-repeat;");
            hmtlt.WriteLine("background-attachment: fixed;");
            hmtlt.WriteLine("margin: 0px; padding:0;");
            hmtlt.WriteLine("}");
            hmtlt.WriteLine("</style>");
            hmtlt.WriteLine("</head>");
            hmtlt.WriteLine("<body>");
            // The note is stored entity-escaped, so it is decoded here or the markup would show as
            // literal text.
            hmtlt.WriteLine(GetHtmlFromEscapedString(_commClicked.Note));
            hmtlt.WriteLine("</body>");
            hmtlt.WriteLine("</html>");
            hmtlt.Flush();
            fs.Flush();
            fs.Close();
        }


        /// <summary>
        /// Reverses five XML entities by plain string replacement, for example
        /// "&amp;lt;b&amp;gt;Hi&amp;lt;/b&amp;gt;" becomes "&lt;b&gt;Hi&lt;/b&gt;"; other entities
        /// are left as they are.
        /// </summary>
        private string GetHtmlFromEscapedString(string escapedHtml)
        {
            return escapedHtml.Replace("&amp;", "&")
                .Replace("&lt;", "<")
                .Replace("&gt;", ">")
                .Replace("&apos;", "'")
                .Replace("&quot;", "\"");
        }

        /// <summary>
        /// Returns false after showing the service error when the status is above OK_GOON; the wait
        /// indicator is stopped in finally on every exit, exceptions included.
        /// </summary>
        public override bool ProcessData()
        {
            var success = false;
            StartWait(false);
            try
            {
                var resp = Communication.GetAllCommunications(communications, loggedUser.LoginData);
                if (resp.Status > StatusValues.OK_GOON)
                {
                    var okToClose = false;
                    ShowMsgBoxErrorWBS(resp.FormattedErrorMessage, out okToClose);
                    return success;
                }

                // Replacing the field here means later viewer windows receive the freshly loaded
                // set rather than the constructor argument.
                communications = resp.DataContent;

                commScrollableList.LoadData(typeof(ERMCompanyCommItem), communications.Comms.ToArray());

                success = true;
            }
            finally
            {
                StopWait();
            }

            return success;
        }

        /// <summary>
        /// The window is disabled for the whole handler, including downloads and message boxes, and
        /// ResumeWindow in finally re-enables it on every return path.
        /// </summary>
        private void commScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            DisableWindow();
            try
            {
                if (e.DataObject == null)
                    return;
                var commClicked = e.DataObject as Communication;
                var okToClose = false;
                if (string.IsNullOrEmpty(commClicked.Link) && string.IsNullOrEmpty(commClicked.Note))
                {
                    ShowMsgBoxInfo(GetApplicationStringLocalized("nothingToShow", "There is nothing to show"),
                        out okToClose);
                    return;
                }

                // A note takes precedence over a link; when both are set, the link is ignored.
                if (!string.IsNullOrEmpty(commClicked.Note))
                {
                    // The name has the form yyyyMMddHHmmss_<AlertId>.html, so clicking the same
                    // item again in a later second writes a new file rather than overwriting the
                    // earlier one.
                    commClicked.LocalFilePath = Path.Combine(Cvd.DIR_APP_TEMP,
                        string.Format("{0:yyyyMMddHHmmss}_{1}.html", DateTime.Now, commClicked.AlertId));
                    BuildCommHtmlFile(commClicked);
                    RequestNewHRAppWindow(typeof(ERMHtmlViewer), _language, commClicked.LocalFilePath, communications);
                    return;
                }


                string fileFormat = null;
                ZTWBSResponse<CommDocument> resp;
                // Links beginning with "DMS:" are fetched by AlertId through
                // CommDocument.Download, and the format comes from the returned FileType rather
                // than from the link text.
                if (commClicked.Link.StartsWith("DMS:"))
                {
                    resp = CommDocument.Download(loggedUser.LoginData, commClicked.AlertId);
                    if (resp.Status == StatusValues.OK_GOON)
                    {
                        commClicked.LocalFilePath = resp.DataContent.LocalFilePath;
                        fileFormat = resp.DataContent.FileType.ToLower();
                    }
                    else
                    {
                        ShowMsgBoxError(resp.FormattedErrorMessage, out okToClose);
                        if (okToClose)
                            return;
                    }
                }
                else
                {
                    // Lowercased so a link ending in ".PDF" still matches the "pdf" check below.
                    var fileType = commClicked.Link.LastSubstringFrom(".").ToLower();
                    var portalUri = ParseUri.GetHRPortalUri(commClicked.Link);

                    var FilePath = Path.Combine(Cvd.DIR_APP_TEMP,
                        string.Format("{0:yyyyMMddHHmmss}_{1}.{2}", DateTime.Now, commClicked.AlertId, fileType));

                    // The file is saved under the same timestamp_AlertId pattern as note pages,
                    // keeping the link's extension.
                    if (FileDownloader.DownloadFile(portalUri, FilePath))
                    {
                        commClicked.LocalFilePath = FilePath;
                        fileFormat = fileType;
                    }
                    else
                    {
                        ShowMsgBoxError(GetApplicationStringLocalized("errorDownloading", "Error downloading file !"),
                            out okToClose);
                        if (okToClose)
                            return;
                    }
                }

                // fileFormat is still null after any failed download, so the handler ends here
                // whether or not the user chose to close the error box.
                if (fileFormat == null) return;

                // Only PDF has a viewer; any other format shows an error with the format name on
                // its own line.
                if (fileFormat.Equals("pdf"))
                {
                    RequestNewHRAppWindow(typeof(ERMCompanyCommsPdfViewer), _language
                        , commClicked.Title, commClicked.LocalFilePath, communications);
                }
                else
                {
                    ShowMsgBoxError(GetApplicationStringLocalized("fileFormatError",
                            "Unsupported file format!") + "\n" + fileFormat
                        , out okToClose);
                    if (okToClose)
                        return;
                }
            }
            finally
            {
                ResumeWindow();
            }
        }

        /// <summary>
        /// Leaves the communications list for the main menu.
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
    }
}
