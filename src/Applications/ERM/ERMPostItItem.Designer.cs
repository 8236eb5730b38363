namespace IxmeTia.Applications.ERM
{
    partial class ERMPostItItem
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
            this.postItSubtitle = new ZTGraphicLib.Controls.ZTControlText();
            this.postItTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.postItImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // postItSubtitle
            // 
            this.postItSubtitle.AllowScrolling = false;
            this.postItSubtitle.AutosizeHeightToText = false;
            this.postItSubtitle.AutoSizeToImage = false;
            this.postItSubtitle.AutosizeWidthToText = false;
            this.postItSubtitle.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.postItSubtitle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.postItSubtitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.label;
            this.postItSubtitle.HexBackColor = "#C0-C0-C0";
            this.postItSubtitle.HexBorderColor = "#A0-A0-A0";
            this.postItSubtitle.HexDisabledColor = "#A9-A9-A9";
            this.postItSubtitle.HexForeColor = "#54-54-54";
            this.postItSubtitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.postItSubtitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middle_left;
            this.postItSubtitle.ImageFromPathFile = "";
            this.postItSubtitle.ImageNullColor = System.Drawing.Color.White;
            this.postItSubtitle.Location = new System.Drawing.Point(103, 76);
            this.postItSubtitle.Multiline = false;
            this.postItSubtitle.Name = "postItSubtitle";
            this.postItSubtitle.Size = new System.Drawing.Size(302, 42);
            this.postItSubtitle.TabIndex = 8;
            this.postItSubtitle.Text = "ztLabel1";
            this.postItSubtitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.top_left;
            this.postItSubtitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.smallest;
            this.postItSubtitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
            this.postItSubtitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.textBeforeImage;
            this.postItSubtitle.TextImageSeparator = 0;
            this.postItSubtitle.Transparent = true;
            this.postItSubtitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.none;
            // 
            // postItTitle
            // 
            this.postItTitle.AllowScrolling = false;
            this.postItTitle.AutosizeHeightToText = false;
            this.postItTitle.AutoSizeToImage = false;
            this.postItTitle.AutosizeWidthToText = false;
            this.postItTitle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.postItTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.label;
            this.postItTitle.HexBackColor = "#C0-C0-C0";
            this.postItTitle.HexBorderColor = "#A0-A0-A0";
            this.postItTitle.HexDisabledColor = "#A9-A9-A9";
            this.postItTitle.HexForeColor = "#54-54-54";
            this.postItTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.postItTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middle_left;
            this.postItTitle.ImageFromPathFile = "";
            this.postItTitle.ImageNullColor = System.Drawing.Color.White;
            this.postItTitle.Location = new System.Drawing.Point(103, 6);
            this.postItTitle.Multiline = false;
            this.postItTitle.Name = "postItTitle";
            this.postItTitle.Size = new System.Drawing.Size(302, 64);
            this.postItTitle.TabIndex = 7;
            this.postItTitle.Text = "ztLabel1";
            this.postItTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.top_left;
            this.postItTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.postItTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
            this.postItTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.textBeforeImage;
            this.postItTitle.TextImageSeparator = 0;
            this.postItTitle.Transparent = true;
            this.postItTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.none;
            // 
            // postItImage
            // 
            this.postItImage.AllowScrolling = false;
            this.postItImage.AutoSizeToImage = false;
            this.postItImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.postItImage.HexBackColor = "#C0-C0-C0";
            this.postItImage.HexBorderColor = "#A0-A0-A0";
            this.postItImage.HexDisabledColor = "#A9-A9-A9";
            this.postItImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.postItImage.ImageFromPathFile = "";
            this.postItImage.ImageNullColor = System.Drawing.Color.White;
            this.postItImage.Location = new System.Drawing.Point(20, 17);
            this.postItImage.Name = "postItImage";
            this.postItImage.Size = new System.Drawing.Size(64, 64);
            this.postItImage.TabIndex = 6;
            this.postItImage.Transparent = true;
            // 
            // ERMPostItItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.postItSubtitle);
            this.Controls.Add(this.postItTitle);
            this.Controls.Add(this.postItImage);
            this.Name = "ERMPostItItem";
            this.Size = new System.Drawing.Size(455, 121);
            this.OnClearData += new System.EventHandler(this.ERMPostItItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.ERMPostItItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText postItSubtitle;
        private ZTGraphicLib.Controls.ZTControlText postItTitle;
        private ZTGraphicLib.Controls.ZTControl postItImage;
    }
}
