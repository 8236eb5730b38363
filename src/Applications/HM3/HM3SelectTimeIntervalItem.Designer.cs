namespace IxmeTia.Applications.HM3
{
	partial class HM3SelectTimeIntervalItem
	{
		private System.ComponentModel.IContainer components = null;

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
			this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
			this.itemImage = new ZTGraphicLib.Controls.ZTControl();
			this.lblTime = new ZTGraphicLib.Controls.ZTControlText();
			this.SuspendLayout();
			// 
			// lblDate
			// 
			this.lblDate.AllowScrolling = false;
			this.lblDate.AutosizeHeightToText = false;
			this.lblDate.AutoSizeToImage = false;
			this.lblDate.AutosizeWidthToText = false;
			this.lblDate.BorderThickness = new int[] { 0, 0, 0, 0 };
			this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
			this.lblDate.HexBackColor = "#C0-C0-C0";
			this.lblDate.HexBorderColor = "#A0-A0-A0";
			this.lblDate.HexDisabledColor = "#A9-A9-A9";
			this.lblDate.HexForeColor = "#54-54-54";
			this.lblDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblDate.ImageFromPathFile = "";
			this.lblDate.ImageNullColor = System.Drawing.Color.White;
			this.lblDate.Location = new System.Drawing.Point(73, 6);
			this.lblDate.Multiline = true;
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(299, 68);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = "Description";
			this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
			this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSansLight;
			this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblDate.TextImageSeparator = 0;
			this.lblDate.Transparent = true;
			this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
			// 
			// itemImage
			// 
			this.itemImage.AllowScrolling = false;
			this.itemImage.AutoSizeToImage = false;
			this.itemImage.BorderThickness = new int[] { 0, 0, 0, 0 };
			this.itemImage.HexBackColor = "#C0-C0-C0";
			this.itemImage.HexBorderColor = "#A0-A0-A0";
			this.itemImage.HexDisabledColor = "#A9-A9-A9";
			this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.CancelIcon64;
			this.itemImage.ImageFromPathFile = "";
			this.itemImage.ImageNullColor = System.Drawing.Color.White;
			this.itemImage.Location = new System.Drawing.Point(3, 7);
			this.itemImage.Name = "itemImage";
			this.itemImage.Size = new System.Drawing.Size(64, 64);
			this.itemImage.TabIndex = 6;
			this.itemImage.Transparent = true;
			this.itemImage.Visible = false;
			// 
			// lblTime
			// 
			this.lblTime.AllowScrolling = false;
			this.lblTime.AutosizeHeightToText = false;
			this.lblTime.AutoSizeToImage = false;
			this.lblTime.AutosizeWidthToText = false;
			this.lblTime.BorderThickness = new int[] { 0, 0, 0, 0 };
			this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
			this.lblTime.HexBackColor = "#C0-C0-C0";
			this.lblTime.HexBorderColor = "#A0-A0-A0";
			this.lblTime.HexDisabledColor = "#A9-A9-A9";
			this.lblTime.HexForeColor = "#54-54-54";
			this.lblTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblTime.ImageFromPathFile = "";
			this.lblTime.ImageNullColor = System.Drawing.Color.White;
			this.lblTime.Location = new System.Drawing.Point(378, 6);
			this.lblTime.Multiline = true;
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(146, 68);
			this.lblTime.TabIndex = 7;
			this.lblTime.Text = "Description";
			this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.xSmall;
			this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSansLight;
			this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
			this.lblTime.TextImageSeparator = 0;
			this.lblTime.Transparent = true;
			this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
			// 
			// HM3SelectTimeIntervalItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.itemImage);
			this.Controls.Add(this.lblDate);
			this.Name = "HM3SelectTimeIntervalItem";
			this.Size = new System.Drawing.Size(530, 77);
			this.OnClearData += new System.EventHandler(this.HM3SelectTimeIntervalItem_OnClearData);
			this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectTimeIntervalItem_OnLoadData);
			this.ResumeLayout(false);
		}

		private ZTGraphicLib.Controls.ZTControlText lblDate;
		private ZTGraphicLib.Controls.ZTControl itemImage;
		private ZTGraphicLib.Controls.ZTControlText lblTime;
	}
}
