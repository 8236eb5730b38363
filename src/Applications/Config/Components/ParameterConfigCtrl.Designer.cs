namespace IxmeTia.Applications.Config.Components
{
    internal partial class ParameterConfigCtrl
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
            this.ztLblKeyName = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // ztLblKeyName
            // 
            this.ztLblKeyName.AutosizeHeightToText = true;
            this.ztLblKeyName.AutoSizeToImage = false;
            this.ztLblKeyName.AutosizeWidthToText = false;
            this.ztLblKeyName.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.ztLblKeyName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.ztLblKeyName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ztLblKeyName.HexBackColor = "#F3-F3-F3";
            this.ztLblKeyName.HexBorderColor = "#A0-A0-A0";
            this.ztLblKeyName.HexDisabledColor = "#F3-F3-F3";
            this.ztLblKeyName.HexForeColor = "#54-54-54";
            this.ztLblKeyName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.ztLblKeyName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.ztLblKeyName.ImageFromPathFile = "";
            this.ztLblKeyName.ImageNullColor = System.Drawing.Color.White;
            this.ztLblKeyName.Location = new System.Drawing.Point(0, 0);
            this.ztLblKeyName.Multiline = false;
            this.ztLblKeyName.Name = "ztLblKeyName";
            this.ztLblKeyName.Size = new System.Drawing.Size(437, 30);
            this.ztLblKeyName.TabIndex = 1;
            this.ztLblKeyName.Text = null;
            this.ztLblKeyName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.ztLblKeyName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MEDIUM;
            this.ztLblKeyName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.ztLblKeyName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.ztLblKeyName.TextImageSeparator = 0;
            this.ztLblKeyName.Transparent = false;
            this.ztLblKeyName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // ParameterConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.Controls.Add(this.ztLblKeyName);
            this.HexBackColor = "#F3-F3-F3";
            this.Name = "ParameterConfigCtrl";
            this.Size = new System.Drawing.Size(437, 100);
            this.ResumeLayout(false);
        }

        private ZTGraphicLib.Controls.ZTControlText ztLblKeyName;
    }
}
