namespace IxmeTia.Applications.GTL
{
    partial class GTLTransactionStepUI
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
            this.gtlScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
            this.txtBarcodeEntry = new ZTGraphicLib.Controls.ZTTextBox();
            this.filterValue = new ZTGraphicLib.Controls.ZTControlText();
            this.filterImage = new ZTGraphicLib.Controls.ZTControlText();
            this.warningImage = new ZTGraphicLib.Controls.ZTControlText();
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
            this.lblWindowTitle.Size = new System.Drawing.Size(465, 65);
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension3;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // gtlScrollableList
            // 
            this.gtlScrollableList.AllowScrolling = false;
            this.gtlScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nil;
            this.gtlScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.gtlScrollableList.ColumnLabels = null;
            this.gtlScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.gtlScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DateOnlyShort;
            this.gtlScrollableList.DefaultGroupFieldFormat = null;
            this.gtlScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension4;
            this.gtlScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Strinter;
            this.gtlScrollableList.GroupByField = "";
            this.gtlScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SmallDimension;
            this.gtlScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.gtlScrollableList.HeaderHexForeColor = null;
            this.gtlScrollableList.HexBackColor = "#C0-C0-C0";
            this.gtlScrollableList.HexBorderColor = "#A0-A0-A0";
            this.gtlScrollableList.Location = new System.Drawing.Point(10, 240);
            this.gtlScrollableList.Name = "gtlScrollableList";
            this.gtlScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.SingleItemMode;
            this.gtlScrollableList.ShowHeader = false;
            this.gtlScrollableList.Size = new System.Drawing.Size(450, 310);
            this.gtlScrollableList.TabIndex = 3;
            this.gtlScrollableList.Transparent = true;
            this.gtlScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.gtlScrollableList_ItemClicked);
            // 
            // breadcrumbsPanel
            // 
            this.breadcrumbsPanel.AllowScrolling = false;
            this.breadcrumbsPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nil;
            this.breadcrumbsPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
            this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
            this.breadcrumbsPanel.Location = new System.Drawing.Point(0, 80);
            this.breadcrumbsPanel.Name = "breadcrumbsPanel";
            this.breadcrumbsPanel.Size = new System.Drawing.Size(480, 24);
            this.breadcrumbsPanel.TabIndex = 4;
            this.breadcrumbsPanel.Transparent = true;
            // 
            // txtBarcodeEntry
            // 
            this.txtBarcodeEntry.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Auto;
            this.txtBarcodeEntry.HexBackColor = "#F3-F3-F3";
            this.txtBarcodeEntry.HexDisabledBackColor = "#C0-C0-C0";
            this.txtBarcodeEntry.HexForeColor = "#54-54-54";
            this.txtBarcodeEntry.Location = new System.Drawing.Point(80, 654);
            this.txtBarcodeEntry.Name = "txtBarcodeEntry";
            this.txtBarcodeEntry.Size = new System.Drawing.Size(293, 40);
            this.txtBarcodeEntry.TabIndex = 5;
            this.txtBarcodeEntry.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension4;
            this.txtBarcodeEntry.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            // 
            // filterValue
            // 
            this.filterValue.AllowScrolling = false;
            this.filterValue.AutosizeHeightToText = false;
            this.filterValue.AutoSizeToImage = false;
            this.filterValue.AutosizeWidthToText = false;
            this.filterValue.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.filterValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayStyleSunken;
            this.filterValue.HexBackColor = "#C0-C0-C0";
            this.filterValue.HexBorderColor = "#A0-A0-A0";
            this.filterValue.HexDisabledColor = "#A9-A9-A9";
            this.filterValue.HexForeColor = "#54-54-54";
            this.filterValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nil;
            this.filterValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.filterValue.ImageFromPathFile = "";
            this.filterValue.ImageNullColor = System.Drawing.Color.White;
            this.filterValue.Location = new System.Drawing.Point(80, 580);
            this.filterValue.Multiline = false;
            this.filterValue.Name = "filterValue";
            this.filterValue.Size = new System.Drawing.Size(283, 45);
            this.filterValue.TabIndex = 29;
            this.filterValue.Text = "ztControlText1";
            this.filterValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.filterValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension4;
            this.filterValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Strinter;
            this.filterValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.filterValue.TextImageSeparator = 0;
            this.filterValue.Transparent = true;
            this.filterValue.Visible = false;
            this.filterValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DontWrapText;
            this.filterValue.Click += new System.EventHandler(this.filterValue_Click);
            // 
            // filterImage
            // 
            this.filterImage.AllowScrolling = false;
            this.filterImage.AutosizeHeightToText = false;
            this.filterImage.AutoSizeToImage = false;
            this.filterImage.AutosizeWidthToText = false;
            this.filterImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.filterImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayStyleNormal;
            this.filterImage.HexBackColor = "#00-00-00";
            this.filterImage.HexBorderColor = "#A0-A0-A0";
            this.filterImage.HexDisabledColor = "#C0-C0-C0";
            this.filterImage.HexForeColor = "#00-00-00";
            this.filterImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.FilterOpen;
            this.filterImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.filterImage.ImageFromPathFile = "";
            this.filterImage.ImageNullColor = System.Drawing.Color.White;
            this.filterImage.Location = new System.Drawing.Point(0, 580);
            this.filterImage.Multiline = false;
            this.filterImage.Name = "filterImage";
            this.filterImage.Size = new System.Drawing.Size(64, 64);
            this.filterImage.TabIndex = 30;
            this.filterImage.Text = "ztControlText1";
            this.filterImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.filterImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension2;
            this.filterImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.filterImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextAboveImage;
            this.filterImage.TextImageSeparator = 0;
            this.filterImage.Transparent = true;
            this.filterImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DontWrapText;
            this.filterImage.Click += new System.EventHandler(this.filterImage_Click);
            // 
            // warningImage
            // 
            this.warningImage.AllowScrolling = false;
            this.warningImage.AutosizeHeightToText = false;
            this.warningImage.AutoSizeToImage = false;
            this.warningImage.AutosizeWidthToText = false;
            this.warningImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.warningImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayStyleNormal;
            this.warningImage.HexBackColor = "#00-00-00";
            this.warningImage.HexBorderColor = "#A0-A0-A0";
            this.warningImage.HexDisabledColor = "#C0-C0-C0";
            this.warningImage.HexForeColor = "#00-00-00";
            this.warningImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ExclamationBlack;
            this.warningImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.warningImage.ImageFromPathFile = "";
            this.warningImage.ImageNullColor = System.Drawing.Color.White;
            this.warningImage.Location = new System.Drawing.Point(396, 580);
            this.warningImage.Multiline = false;
            this.warningImage.Name = "warningImage";
            this.warningImage.Size = new System.Drawing.Size(64, 64);
            this.warningImage.TabIndex = 31;
            this.warningImage.Text = "ztControlText1";
            this.warningImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.warningImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.fDimension2;
            this.warningImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.warningImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextAboveImage;
            this.warningImage.TextImageSeparator = 0;
            this.warningImage.Transparent = true;
            this.warningImage.Visible = false;
            this.warningImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DontWrapText;
            this.warningImage.Click += new System.EventHandler(this.warningImage_Click);
            // 
            // GTLTransactionStepUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.warningImage);
            this.Controls.Add(this.filterValue);
            this.Controls.Add(this.filterImage);
            this.Controls.Add(this.gtlScrollableList);
            this.Controls.Add(this.breadcrumbsPanel);
            this.Controls.Add(this.txtBarcodeEntry);
            this.Name = "GTLTransactionStepUI";
            this.Size = new System.Drawing.Size(468, 713);
            this.Controls.SetChildIndex(this.txtBarcodeEntry, 0);
            this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
            this.Controls.SetChildIndex(this.gtlScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.filterImage, 0);
            this.Controls.SetChildIndex(this.filterValue, 0);
            this.Controls.SetChildIndex(this.warningImage, 0);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private ZTGraphicLib.Controls.ZTScrollableList gtlScrollableList;
        private ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel breadcrumbsPanel;
        private ZTGraphicLib.Controls.ZTTextBox txtBarcodeEntry;
        private ZTGraphicLib.Controls.ZTControlText filterValue;
        private ZTGraphicLib.Controls.ZTControlText filterImage;
        private ZTGraphicLib.Controls.ZTControlText warningImage;
    }
}
