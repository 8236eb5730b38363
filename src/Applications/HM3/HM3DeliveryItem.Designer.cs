namespace IxmeTia.Applications.HM3
{
    partial class HM3DeliveryItem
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
            this.lblName = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AllowScrolling = false;
            this.lblName.AutosizeHeightToText = false;
            this.lblName.AutoSizeToImage = false;
            this.lblName.AutosizeWidthToText = false;
            this.lblName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vista;
            this.lblName.HexBackColor = "#C0-C0-C0";
            this.lblName.HexBorderColor = "#A0-A0-A0";
            this.lblName.HexDisabledColor = "#A9-A9-A9";
            this.lblName.HexForeColor = "#00-00-00";
            this.lblName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.lblName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblName.ImageFromPathFile = "";
            this.lblName.ImageNullColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(73, 6);
            this.lblName.Multiline = true;
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(300, 95);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "";
            this.lblName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSmall;
            this.lblName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Courier;
            this.lblName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblName.TextImageSeparator = 0;
            this.lblName.Transparent = true;
            this.lblName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // HM3DeliveryItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblName);
            this.Name = "HM3DeliveryItem";
            this.Size = new System.Drawing.Size(500, 77);
            this.OnClearData += new System.EventHandler(this.HM3DeliveryItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3DeliveryItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblName;
    }
}
