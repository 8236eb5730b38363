namespace IxmeTia.Applications.ERM
{
    partial class ERMPostItDetailsUI
    {
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText lblPostItTitle;
        private ZTGraphicLib.Controls.ZTControlText lblCoverBorder;
        private System.Windows.Forms.WebBrowser webBrowser;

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
            this.lblPostItTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCoverBorder = new ZTGraphicLib.Controls.ZTControlText();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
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
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblPostItTitle
            // 
            this.lblPostItTitle.AllowScrolling = false;
            this.lblPostItTitle.AutosizeHeightToText = false;
            this.lblPostItTitle.AutoSizeToImage = false;
            this.lblPostItTitle.AutosizeWidthToText = false;
            this.lblPostItTitle.BorderThickness = new int[4];
            this.lblPostItTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblPostItTitle.HexBackColor = "#C0-C0-C0";
            this.lblPostItTitle.HexBorderColor = "#A0-A0-A0";
            this.lblPostItTitle.HexDisabledColor = "#A9-A9-A9";
            this.lblPostItTitle.HexForeColor = "#54-54-54";
            this.lblPostItTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblPostItTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblPostItTitle.ImageFromPathFile = "";
            this.lblPostItTitle.ImageNullColor = System.Drawing.Color.White;
            this.lblPostItTitle.Location = new System.Drawing.Point(255, 170);
            this.lblPostItTitle.Multiline = true;
            this.lblPostItTitle.Name = "lblPostItTitle";
            this.lblPostItTitle.Size = new System.Drawing.Size(215, 102);
            this.lblPostItTitle.TabIndex = 3;
            this.lblPostItTitle.Text = "ztLabel1";
            this.lblPostItTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblPostItTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblPostItTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblPostItTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblPostItTitle.TextImageSeparator = 0;
            this.lblPostItTitle.Transparent = true;
            this.lblPostItTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // lblCoverBorder
            // 
            this.lblCoverBorder.AllowScrolling = false;
            this.lblCoverBorder.AutosizeHeightToText = false;
            this.lblCoverBorder.AutoSizeToImage = false;
            this.lblCoverBorder.AutosizeWidthToText = false;
            this.lblCoverBorder.BorderThickness = new int[4];
            this.lblCoverBorder.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCoverBorder.HexBackColor = "#C0-C0-C0";
            this.lblCoverBorder.HexBorderColor = "#A0-A0-A0";
            this.lblCoverBorder.HexDisabledColor = "#A9-A9-A9";
            this.lblCoverBorder.HexForeColor = "#54-54-54";
            this.lblCoverBorder.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCoverBorder.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblCoverBorder.ImageFromPathFile = "";
            this.lblCoverBorder.ImageNullColor = System.Drawing.Color.White;
            this.lblCoverBorder.Location = new System.Drawing.Point(80, 297);
            this.lblCoverBorder.Multiline = false;
            this.lblCoverBorder.Name = "lblCoverBorder";
            this.lblCoverBorder.Size = new System.Drawing.Size(150, 150);
            this.lblCoverBorder.TabIndex = 4;
            this.lblCoverBorder.Text = "ztLabel1";
            this.lblCoverBorder.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblCoverBorder.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblCoverBorder.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCoverBorder.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCoverBorder.TextImageSeparator = 0;
            this.lblCoverBorder.Transparent = true;
            this.lblCoverBorder.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(301, 278);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(169, 200);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // ERMPostItDetailsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblPostItTitle);
            this.Controls.Add(this.lblCoverBorder);
            this.Controls.Add(this.webBrowser);
            this.Name = "ERMPostItDetailsUI";
            this.Size = new System.Drawing.Size(669, 782);
            this.Controls.SetChildIndex(this.webBrowser, 0);
            this.Controls.SetChildIndex(this.lblCoverBorder, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblPostItTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
