using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
	partial class HM3DisplayWarningsItem
	{
		private System.ComponentModel.IContainer components = null;

        private ZTGraphicLib.Controls.ZTControlText lblWarning;
        private ZTGraphicLib.Controls.ZTControl itemImage;

		#region Códigodegenerado por el Diseñador de componentes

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
            this.lblWarning = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.AllowScrolling = false;
            this.lblWarning.AutosizeHeightToText = false;
            this.lblWarning.AutoSizeToImage = false;
            this.lblWarning.AutosizeWidthToText = false;
            this.lblWarning.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblWarning.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_Image;
            this.lblWarning.HexBackColor = "#C0-C0-C0";
            this.lblWarning.HexBorderColor = "#A0-A0-A0";
            this.lblWarning.HexDisabledColor = "#A9-A9-A9";
            this.lblWarning.HexForeColor = "#54-54-54";
            this.lblWarning.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.lblWarning.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWarning.ImageFromPathFile = "";
            this.lblWarning.ImageNullColor = System.Drawing.Color.White;
            this.lblWarning.Location = new System.Drawing.Point(88, 6);
            this.lblWarning.MaxNumberOfLines = 0;
            this.lblWarning.Multiline = true;
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(439, 68);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Description";
            this.lblWarning.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWarning.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.textFontSize_XMini;
            this.lblWarning.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblWarning.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblWarning.TextImageSeparator = 0;
            this.lblWarning.Transparent = true;
            this.lblWarning.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TextWordWrap;
            this.lblWarning.MaxNumberOfLines = 4;
            // 
            // itemImage
            // 
            this.itemImage.AllowScrolling = false;
            this.itemImage.AutoSizeToImage = false;
            this.itemImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.itemImage.HexBackColor = "#C0-C0-C0";
            this.itemImage.HexBorderColor = "#A0-A0-A0";
            this.itemImage.HexDisabledColor = "#A9-A9-A9";
            this.itemImage.Image = ((ZTStoredImage)(ZTStoredImage.Fondo_Uniforme16_22));
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(3, 6);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(64, 64);
            this.itemImage.TabIndex = 7;
            this.itemImage.Transparent = true;
            // 
            // HM3DisplayWarningsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblWarning);
            this.Name = "HM3DisplayWarningsItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3DisplayWarningsItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3DisplayWarningsItem_OnLoadData);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
