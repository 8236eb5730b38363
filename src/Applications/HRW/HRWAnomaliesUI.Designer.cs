namespace IxmeTia.Applications.HRW
{
    partial class HRWAnomaliesUI
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.anomaliesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
            this.buttonJustify = new ZTGraphicLib.Controls.ZTControlText();
            this.lblType = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD6;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // anomaliesScrollableList
            // 
            this.anomaliesScrollableList.AllowScrolling = false;
            this.anomaliesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.anomaliesScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.anomaliesScrollableList.ColumnLabels = null;
            this.anomaliesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.D0;
            this.anomaliesScrollableList.GroupByField = "";
            this.anomaliesScrollableList.DefaultGroupFieldFormat = null;
            this.anomaliesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.anomaliesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD5;
            this.anomaliesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Default;
            this.anomaliesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD1;
            this.anomaliesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Italic;
            this.anomaliesScrollableList.HeaderHexForeColor = null;
            this.anomaliesScrollableList.HexBackColor = "#C0-C0-C0";
            this.anomaliesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.anomaliesScrollableList.Location = new System.Drawing.Point(38, 310);
            this.anomaliesScrollableList.Name = "anomaliesScrollableList";
            this.anomaliesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.VERTICAL;
            this.anomaliesScrollableList.ShowHeader = false;
            this.anomaliesScrollableList.Size = new System.Drawing.Size(402, 352);
            this.anomaliesScrollableList.TabIndex = 3;
            this.anomaliesScrollableList.Transparent = true;
            this.anomaliesScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.anomaliesScrollableList_ItemClicked);
            // 
            // breadcrumbsPanel
            // 
            this.breadcrumbsPanel.AllowScrolling = false;
            this.breadcrumbsPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.breadcrumbsPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
            this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
            this.breadcrumbsPanel.Location = new System.Drawing.Point(80, 151);
            this.breadcrumbsPanel.Name = "breadcrumbsPanel";
            this.breadcrumbsPanel.Size = new System.Drawing.Size(329, 32);
            this.breadcrumbsPanel.TabIndex = 4;
            this.breadcrumbsPanel.Transparent = true;
            // 
            // buttonJustify
            // 
            this.buttonJustify.AllowScrolling = false;
            this.buttonJustify.AutosizeHeightToText = false;
            this.buttonJustify.AutoSizeToImage = false;
            this.buttonJustify.AutosizeWidthToText = false;
            this.buttonJustify.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonJustify.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.buttonJustify.HexBackColor = "#D7-D7-D7";
            this.buttonJustify.HexBorderColor = "#A0-A0-A0";
            this.buttonJustify.HexDisabledColor = "#A9-A9-A9";
            this.buttonJustify.HexForeColor = "#54-54-54";
            this.buttonJustify.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.buttonJustify.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonJustify.ImageFromPathFile = "";
            this.buttonJustify.ImageNullColor = System.Drawing.Color.White;
            this.buttonJustify.Location = new System.Drawing.Point(54, 725);
            this.buttonJustify.Multiline = false;
            this.buttonJustify.Name = "buttonJustify";
            this.buttonJustify.Size = new System.Drawing.Size(355, 72);
            this.buttonJustify.TabIndex = 5;
            this.buttonJustify.Text = "ztButton1";
            this.buttonJustify.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonJustify.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD6;
            this.buttonJustify.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Default;
            this.buttonJustify.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageLeft;
            this.buttonJustify.TextImageSeparator = 0;
            this.buttonJustify.Transparent = false;
            this.buttonJustify.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Workitem;
            this.buttonJustify.Click += new System.EventHandler(this.buttonJustify_Click);
            // 
            // lblType
            // 
            this.lblType.AllowScrolling = false;
            this.lblType.AutosizeHeightToText = false;
            this.lblType.AutoSizeToImage = false;
            this.lblType.AutosizeWidthToText = false;
            this.lblType.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblType.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.lblType.HexBackColor = "#C0-C0-C0";
            this.lblType.HexBorderColor = "#A0-A0-A0";
            this.lblType.HexDisabledColor = "#A9-A9-A9";
            this.lblType.HexForeColor = "#54-54-54";
            this.lblType.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.lblType.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.ImageFromPathFile = "";
            this.lblType.ImageNullColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(0, 236);
            this.lblType.Multiline = false;
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(207, 68);
            this.lblType.TabIndex = 6;
            this.lblType.Text = null;
            this.lblType.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD4;
            this.lblType.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Italic;
            this.lblType.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageLeft;
            this.lblType.TextImageSeparator = 0;
            this.lblType.Transparent = true;
            this.lblType.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Workitem;
            // 
            // HRWAnomaliesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.buttonJustify);
            this.Controls.Add(this.anomaliesScrollableList);
            this.Controls.Add(this.breadcrumbsPanel);
            this.Name = "HRWAnomaliesUI";
            this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
            this.Controls.SetChildIndex(this.anomaliesScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.buttonJustify, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTScrollableList anomaliesScrollableList;
        private ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel breadcrumbsPanel;
        private ZTGraphicLib.Controls.ZTControlText buttonJustify;
        private ZTGraphicLib.Controls.ZTControlText lblType;
    }
}
