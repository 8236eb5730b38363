namespace IxmeTia.Applications.HM3
{
    partial class HM3SelectMenuItem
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
            this.lblMenu = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.AllowScrolling = false;
            this.lblMenu.AutosizeHeightToText = false;
            this.lblMenu.AutoSizeToImage = false;
            this.lblMenu.AutosizeWidthToText = false;
            this.lblMenu.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMenu.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vista;
            this.lblMenu.HexBackColor = "#C0-C0-C0";
            this.lblMenu.HexBorderColor = "#A0-A0-A0";
            this.lblMenu.HexDisabledColor = "#A9-A9-A9";
            this.lblMenu.HexForeColor = "#54-54-54";
            this.lblMenu.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.lblMenu.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMenu.ImageFromPathFile = "";
            this.lblMenu.ImageNullColor = System.Drawing.Color.White;
            this.lblMenu.Location = new System.Drawing.Point(73, 6);
            this.lblMenu.Multiline = true;
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(443, 68);
            this.lblMenu.TabIndex = 0;
            this.lblMenu.Text = "Description";
            this.lblMenu.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMenu.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontMedium;
            this.lblMenu.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMenu.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblMenu.TextImageSeparator = 0;
            this.lblMenu.Transparent = true;
            this.lblMenu.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WrapWhenNeeded;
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
            this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.EvladexMenuBullet;
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(3, 7);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(64, 64);
            this.itemImage.TabIndex = 6;
            this.itemImage.Transparent = true;
            this.itemImage.Visible = false;
            // 
            // HM3SelectMenuItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblMenu);
            this.Name = "HM3SelectMenuItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectMenuItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectMenuItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblMenu;
        private ZTGraphicLib.Controls.ZTControl itemImage;
    }
}
