using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using ZTGraphicLib;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.ERM.Classes;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.ERM
{
    public class ERMDocumentsUI : HRAppWindow
    {
        // User defined variables
        DocumentJson documents;

        private System.ComponentModel.IContainer components;

        private ZTScrollableList docsScrollableList;

        #region Constructors
        // Form constructor
        public ERMDocumentsUI() : base() { InitializeComponent(); }
        public ERMDocumentsUI(string language, HRUser user, HRAppData appData) : this(language, user, appData, null) { }
        public ERMDocumentsUI(string language, HRUser user, HRAppData appData, DocumentJson documents)
            : base(language, user, appData)
        {
            this.InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.HomeIconSmall;

            btnHeaderSx.Click += new EventHandler(btnHeaderDx2_Click);

            lblWindowTitle.Visible= true;

            this.documents = documents;
        }
        #endregion

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("personalDocuments", "Personal documents");
        }

        public override bool ProcessData()
        {
            StartWait();
            try
            {
                ZTUtilities.WebServiceHandling.ZTWBSResponse<DocumentJson> wbsResult = Document.GetAllDocuments(documents, loggedUser.LoginData);
                if (wbsResult.Status != ZTUtilities.WebServiceHandling.StatusValues.OK)
                {
                    bool retry;
                    this.ShowMsgBoxErrorWBS(wbsResult.FormattedErrorMessage, out retry);
                    return false;
                }
                documents = wbsResult.DataContent;

                this.docsScrollableList.LoadData(typeof(ERMDocumentItem), documents.Docs.ToArray());

                return true;
            }
            finally { StopWait(); }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            this.RequestNewMainMenuWindow();
        }

        private void docsScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject == null)
            {
                return;
            }
            Document doc = e.DataObject as Document;
            this.RequestNewHRAppWindow(typeof(ERMDocumentPdfViewer), this._language, doc, documents);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.docsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Heading;
            this.lblWindowTitle.Visible = true;
            // 
            // ERMDocumentsUI
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.docsScrollableList.AllowScrolling = false;
            this.docsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Undefined;
            this.docsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.docsScrollableList.ColumnLabels = null;
            this.docsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Date;
            this.docsScrollableList.GroupByField = "";
            this.docsScrollableList.DefaultGroupFieldFormat = null;
            this.docsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.docsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.docsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.docsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Normal;
            this.docsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.docsScrollableList.HeaderHexForeColor = null;
            this.docsScrollableList.HexBackColor = "#C0-C0-C0";
            this.docsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.docsScrollableList.Location = new System.Drawing.Point(36, 151);
            this.docsScrollableList.Name = "docsScrollableList";
            this.docsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.TouchUpDown;
            this.docsScrollableList.ShowHeader = false;
            this.docsScrollableList.Size = new System.Drawing.Size(625, 576);
            this.docsScrollableList.TabIndex = 3;
            this.docsScrollableList.Transparent = true;
            this.docsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.docsScrollableList_ItemClicked);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.docsScrollableList);
            this.Name = "ERMDocumentsUI";
            this.Size = new System.Drawing.Size(698, 782);
            this.Controls.SetChildIndex(this.docsScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
