namespace IxmeTia.Applications.HRW
{
    partial class HRWCounterItem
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDescription = new ZTGraphicLib.Controls.ZTControlText();
            this.lblFormattedValue = new ZTGraphicLib.Controls.ZTControlText();
            this.counterImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AllowScrolling = false;
            this.lblDescription.AutosizeHeightToText = false;
            this.lblDescription.AutoSizeToImage = false;
            this.lblDescription.AutosizeWidthToText = false;
            this.lblDescription.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDescription.HexBackColor = "#C0-C0-C0";
            this.lblDescription.HexBorderColor = "#A0-A0-A0";
            this.lblDescription.HexDisabledColor = "#A9-A9-A9";
            this.lblDescription.HexForeColor = "#54-54-54";
            this.lblDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NoImage;
            this.lblDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescription.ImageFromPathFile = "";
            this.lblDescription.ImageNullColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(128, 25);
            this.lblDescription.Multiline = false;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(207, 68);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblDescription.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblDescription.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDescription.TextImageSeparator = 0;
            this.lblDescription.Transparent = true;
            this.lblDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblFormattedValue
            // 
            this.lblFormattedValue.AllowScrolling = false;
            this.lblFormattedValue.AutosizeHeightToText = false;
            this.lblFormattedValue.AutoSizeToImage = false;
            this.lblFormattedValue.AutosizeWidthToText = false;
            this.lblFormattedValue.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblFormattedValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblFormattedValue.HexBackColor = "#C0-C0-C0";
            this.lblFormattedValue.HexBorderColor = "#A0-A0-A0";
            this.lblFormattedValue.HexDisabledColor = "#A9-A9-A9";
            this.lblFormattedValue.HexForeColor = "#54-54-54";
            this.lblFormattedValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NoImage;
            this.lblFormattedValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblFormattedValue.ImageFromPathFile = "";
            this.lblFormattedValue.ImageNullColor = System.Drawing.Color.White;
            this.lblFormattedValue.Location = new System.Drawing.Point(354, 25);
            this.lblFormattedValue.Multiline = false;
            this.lblFormattedValue.Name = "lblFormattedValue";
            this.lblFormattedValue.Size = new System.Drawing.Size(131, 68);
            this.lblFormattedValue.TabIndex = 1;
            this.lblFormattedValue.Text = "Value";
            this.lblFormattedValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblFormattedValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblFormattedValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblFormattedValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblFormattedValue.TextImageSeparator = 0;
            this.lblFormattedValue.Transparent = true;
            this.lblFormattedValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // counterImage
            // 
            this.counterImage.AllowScrolling = false;
            this.counterImage.AutoSizeToImage = false;
            this.counterImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.counterImage.HexBackColor = "#C0-C0-C0";
            this.counterImage.HexBorderColor = "#A0-A0-A0";
            this.counterImage.HexDisabledColor = "#A9-A9-A9";
            this.counterImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IconMeal;
            this.counterImage.ImageFromPathFile = "";
            this.counterImage.ImageNullColor = System.Drawing.Color.White;
            this.counterImage.Location = new System.Drawing.Point(23, 25);
            this.counterImage.Name = "counterImage";
            this.counterImage.Size = new System.Drawing.Size(64, 64);
            this.counterImage.TabIndex = 2;
            this.counterImage.Transparent = true;
            // 
            // HRWCounterItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.counterImage);
            this.Controls.Add(this.lblFormattedValue);
            this.Controls.Add(this.lblDescription);
            this.Name = "HRWCounterItem";
            this.Size = new System.Drawing.Size(488, 121);
            this.OnClearData += new System.EventHandler(this.HRWCounterItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HRWCounterItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblDescription;
        private ZTGraphicLib.Controls.ZTControl counterImage;
        private ZTGraphicLib.Controls.ZTControlText lblFormattedValue;
    }
}
