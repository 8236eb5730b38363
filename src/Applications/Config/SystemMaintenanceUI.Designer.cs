namespace IxmeTia.Applications.Config
{
    partial class SystemMaintenanceUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSystemMaintenance1 = new ZTGraphicLib.Controls.ZTControlText();
            this.btnSystemMaintenance2 = new ZTGraphicLib.Controls.ZTControlText();
            this.btnSystemMaintenance3 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblInfo = new ZTGraphicLib.Controls.ZTControlText();
            this.descriptionInfo = new ZTGraphicLib.Controls.ZTControlText();
            this.btnSystemMaintenance4 = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.Location = new System.Drawing.Point(-3, 77);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnSystemMaintenance1
            // 
            this.btnSystemMaintenance1.AllowScrolling = false;
            this.btnSystemMaintenance1.AutosizeHeightToText = false;
            this.btnSystemMaintenance1.AutoSizeToImage = false;
            this.btnSystemMaintenance1.AutosizeWidthToText = false;
            this.btnSystemMaintenance1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnSystemMaintenance1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.btnSystemMaintenance1.HexBackColor = "#C0-C0-C0";
            this.btnSystemMaintenance1.HexBorderColor = "#A0-A0-A0";
            this.btnSystemMaintenance1.HexDisabledColor = "#A9-A9-A9";
            this.btnSystemMaintenance1.HexForeColor = "#54-54-54";
            this.btnSystemMaintenance1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.btnSystemMaintenance1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance1.ImageFromPathFile = "";
            this.btnSystemMaintenance1.ImageNullColor = System.Drawing.Color.White;
            this.btnSystemMaintenance1.Location = new System.Drawing.Point(59, 225);
            this.btnSystemMaintenance1.Multiline = false;
            this.btnSystemMaintenance1.Name = "btnSystemMaintenance1";
            this.btnSystemMaintenance1.Size = new System.Drawing.Size(349, 79);
            this.btnSystemMaintenance1.TabIndex = 0;
            this.btnSystemMaintenance1.Text = "Close";
            this.btnSystemMaintenance1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension16;
            this.btnSystemMaintenance1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.btnSystemMaintenance1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSystemMaintenance1.TextImageSeparator = 10;
            this.btnSystemMaintenance1.Transparent = true;
            this.btnSystemMaintenance1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // btnSystemMaintenance2
            // 
            this.btnSystemMaintenance2.AllowScrolling = false;
            this.btnSystemMaintenance2.AutosizeHeightToText = false;
            this.btnSystemMaintenance2.AutoSizeToImage = false;
            this.btnSystemMaintenance2.AutosizeWidthToText = false;
            this.btnSystemMaintenance2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnSystemMaintenance2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.btnSystemMaintenance2.HexBackColor = "#C0-C0-C0";
            this.btnSystemMaintenance2.HexBorderColor = "#A0-A0-A0";
            this.btnSystemMaintenance2.HexDisabledColor = "#A9-A9-A9";
            this.btnSystemMaintenance2.HexForeColor = "#54-54-54";
            this.btnSystemMaintenance2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.btnSystemMaintenance2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance2.ImageFromPathFile = "";
            this.btnSystemMaintenance2.ImageNullColor = System.Drawing.Color.White;
            this.btnSystemMaintenance2.Location = new System.Drawing.Point(59, 310);
            this.btnSystemMaintenance2.Multiline = false;
            this.btnSystemMaintenance2.Name = "btnSystemMaintenance2";
            this.btnSystemMaintenance2.Size = new System.Drawing.Size(349, 79);
            this.btnSystemMaintenance2.TabIndex = 1;
            this.btnSystemMaintenance2.Text = "Restart";
            this.btnSystemMaintenance2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension16;
            this.btnSystemMaintenance2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.btnSystemMaintenance2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSystemMaintenance2.TextImageSeparator = 10;
            this.btnSystemMaintenance2.Transparent = true;
            this.btnSystemMaintenance2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // btnSystemMaintenance3
            // 
            this.btnSystemMaintenance3.AllowScrolling = false;
            this.btnSystemMaintenance3.AutosizeHeightToText = false;
            this.btnSystemMaintenance3.AutoSizeToImage = false;
            this.btnSystemMaintenance3.AutosizeWidthToText = false;
            this.btnSystemMaintenance3.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnSystemMaintenance3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.btnSystemMaintenance3.HexBackColor = "#C0-C0-C0";
            this.btnSystemMaintenance3.HexBorderColor = "#A0-A0-A0";
            this.btnSystemMaintenance3.HexDisabledColor = "#A9-A9-A9";
            this.btnSystemMaintenance3.HexForeColor = "#54-54-54";
            this.btnSystemMaintenance3.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.btnSystemMaintenance3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance3.ImageFromPathFile = "";
            this.btnSystemMaintenance3.ImageNullColor = System.Drawing.Color.White;
            this.btnSystemMaintenance3.Location = new System.Drawing.Point(59, 395);
            this.btnSystemMaintenance3.Multiline = false;
            this.btnSystemMaintenance3.Name = "btnSystemMaintenance3";
            this.btnSystemMaintenance3.Size = new System.Drawing.Size(349, 79);
            this.btnSystemMaintenance3.TabIndex = 3;
            this.btnSystemMaintenance3.Text = "System";
            this.btnSystemMaintenance3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension16;
            this.btnSystemMaintenance3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.btnSystemMaintenance3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSystemMaintenance3.TextImageSeparator = 10;
            this.btnSystemMaintenance3.Transparent = true;
            this.btnSystemMaintenance3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // lblInfo
            // 
            this.lblInfo.AllowScrolling = false;
            this.lblInfo.AutosizeHeightToText = false;
            this.lblInfo.AutoSizeToImage = false;
            this.lblInfo.AutosizeWidthToText = false;
            this.lblInfo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblInfo.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.lblInfo.HexBackColor = "#C0-C0-C0";
            this.lblInfo.HexBorderColor = "#A0-A0-A0";
            this.lblInfo.HexDisabledColor = "#A9-A9-A9";
            this.lblInfo.HexForeColor = "#54-54-54";
            this.lblInfo.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.lblInfo.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.lblInfo.ImageFromPathFile = "";
            this.lblInfo.ImageNullColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(59, 148);
            this.lblInfo.Multiline = true;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(156, 71);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "ztControlText1";
            this.lblInfo.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblInfo.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension6;
            this.lblInfo.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.lblInfo.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblInfo.TextImageSeparator = 0;
            this.lblInfo.Transparent = true;
            this.lblInfo.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // descriptionInfo
            // 
            this.descriptionInfo.AllowScrolling = false;
            this.descriptionInfo.AutosizeHeightToText = false;
            this.descriptionInfo.AutoSizeToImage = false;
            this.descriptionInfo.AutosizeWidthToText = false;
            this.descriptionInfo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.descriptionInfo.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.descriptionInfo.HexBackColor = "#C0-C0-C0";
            this.descriptionInfo.HexBorderColor = "#A0-A0-A0";
            this.descriptionInfo.HexDisabledColor = "#A9-A9-A9";
            this.descriptionInfo.HexForeColor = "#54-54-54";
            this.descriptionInfo.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.descriptionInfo.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.descriptionInfo.ImageFromPathFile = "";
            this.descriptionInfo.ImageNullColor = System.Drawing.Color.White;
            this.descriptionInfo.Location = new System.Drawing.Point(237, 148);
            this.descriptionInfo.Multiline = true;
            this.descriptionInfo.Name = "descriptionInfo";
            this.descriptionInfo.Size = new System.Drawing.Size(156, 71);
            this.descriptionInfo.TabIndex = 5;
            this.descriptionInfo.Text = "ztControlText1";
            this.descriptionInfo.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.descriptionInfo.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension6;
            this.descriptionInfo.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.descriptionInfo.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.descriptionInfo.TextImageSeparator = 0;
            this.descriptionInfo.Transparent = true;
            this.descriptionInfo.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // btnSystemMaintenance4
            // 
            this.btnSystemMaintenance4.AllowScrolling = false;
            this.btnSystemMaintenance4.AutosizeHeightToText = false;
            this.btnSystemMaintenance4.AutoSizeToImage = false;
            this.btnSystemMaintenance4.AutosizeWidthToText = false;
            this.btnSystemMaintenance4.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnSystemMaintenance4.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.BackNFore;
            this.btnSystemMaintenance4.HexBackColor = "#C0-C0-C0";
            this.btnSystemMaintenance4.HexBorderColor = "#A0-A0-A0";
            this.btnSystemMaintenance4.HexDisabledColor = "#A9-A9-A9";
            this.btnSystemMaintenance4.HexForeColor = "#54-54-54";
            this.btnSystemMaintenance4.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImgNull;
            this.btnSystemMaintenance4.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance4.ImageFromPathFile = "";
            this.btnSystemMaintenance4.ImageNullColor = System.Drawing.Color.White;
            this.btnSystemMaintenance4.Location = new System.Drawing.Point(59, 480);
            this.btnSystemMaintenance4.Multiline = false;
            this.btnSystemMaintenance4.Name = "btnSystemMaintenance4";
            this.btnSystemMaintenance4.Size = new System.Drawing.Size(349, 79);
            this.btnSystemMaintenance4.TabIndex = 6;
            this.btnSystemMaintenance4.Text = "System";
            this.btnSystemMaintenance4.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.Left;
            this.btnSystemMaintenance4.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension16;
            this.btnSystemMaintenance4.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialUnicode;
            this.btnSystemMaintenance4.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSystemMaintenance4.TextImageSeparator = 10;
            this.btnSystemMaintenance4.Transparent = true;
            this.btnSystemMaintenance4.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // SystemMaintenanceUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnSystemMaintenance4);
            this.Controls.Add(this.descriptionInfo);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnSystemMaintenance3);
            this.Controls.Add(this.btnSystemMaintenance2);
            this.Controls.Add(this.btnSystemMaintenance1);
            this.Name = "SystemMaintenanceUI";
            this.Size = new System.Drawing.Size(506, 600);
            this.Load += new System.EventHandler(this.SystemMaintenanceUI_Load);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.btnSystemMaintenance1, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnSystemMaintenance2, 0);
            this.Controls.SetChildIndex(this.btnSystemMaintenance3, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.descriptionInfo, 0);
            this.Controls.SetChildIndex(this.btnSystemMaintenance4, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText btnSystemMaintenance1;
        private ZTGraphicLib.Controls.ZTControlText btnSystemMaintenance2;
        private ZTGraphicLib.Controls.ZTControlText btnSystemMaintenance3;
        private ZTGraphicLib.Controls.ZTControlText lblInfo;
        private ZTGraphicLib.Controls.ZTControlText descriptionInfo;
        private ZTGraphicLib.Controls.ZTControlText btnSystemMaintenance4;
    }
}
