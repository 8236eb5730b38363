namespace IxmeTia.Applications.GTL
{
    partial class GTLTransactionStepItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText gtlStepDetails1;
        private ZTGraphicLib.Controls.ZTControlText gtlStepDetails2;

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
            this.gtlStepDetails1 = new ZTGraphicLib.Controls.ZTControlText();
            this.gtlStepDetails2 = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // gtlStepDetails1
            // 
            this.gtlStepDetails1.AllowScrolling = false;
            this.gtlStepDetails1.AutosizeHeightToText = false;
            this.gtlStepDetails1.AutoSizeToImage = false;
            this.gtlStepDetails1.AutosizeWidthToText = false;
            this.gtlStepDetails1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.gtlStepDetails1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.descriptiveEditor;
            this.gtlStepDetails1.HexBackColor = "#C0-C0-C0";
            this.gtlStepDetails1.HexBorderColor = "#A0-A0-A0";
            this.gtlStepDetails1.HexDisabledColor = "#A9-A9-A9";
            this.gtlStepDetails1.HexForeColor = "#54-54-54";
            this.gtlStepDetails1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.gtlStepDetails1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middle_left;
            this.gtlStepDetails1.ImageFromPathFile = "";
            this.gtlStepDetails1.ImageNullColor = System.Drawing.Color.White;
            this.gtlStepDetails1.Location = new System.Drawing.Point(13, 3);
            this.gtlStepDetails1.Multiline = false;
            this.gtlStepDetails1.Name = "gtlStepDetails1";
            this.gtlStepDetails1.Size = new System.Drawing.Size(384, 34);
            this.gtlStepDetails1.TabIndex = 0;
            this.gtlStepDetails1.Text = "ztControlText1";
            this.gtlStepDetails1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middle_left;
            this.gtlStepDetails1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.small;
            this.gtlStepDetails1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
            this.gtlStepDetails1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.textBeforeImage;
            this.gtlStepDetails1.TextImageSeparator = 20;
            this.gtlStepDetails1.Transparent = true;
            this.gtlStepDetails1.Visible = false;
            this.gtlStepDetails1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.none;
            // 
            // gtlStepDetails2
            // 
            this.gtlStepDetails2.AllowScrolling = false;
            this.gtlStepDetails2.AutosizeHeightToText = false;
            this.gtlStepDetails2.AutoSizeToImage = false;
            this.gtlStepDetails2.AutosizeWidthToText = false;
            this.gtlStepDetails2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.gtlStepDetails2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.descriptiveEditor;
            this.gtlStepDetails2.HexBackColor = "#C0-C0-C0";
            this.gtlStepDetails2.HexBorderColor = "#A0-A0-A0";
            this.gtlStepDetails2.HexDisabledColor = "#A9-A9-A9";
            this.gtlStepDetails2.HexForeColor = "#54-54-54";
            this.gtlStepDetails2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.gtlStepDetails2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middle_left;
            this.gtlStepDetails2.ImageFromPathFile = "";
            this.gtlStepDetails2.ImageNullColor = System.Drawing.Color.White;
            this.gtlStepDetails2.Location = new System.Drawing.Point(13, 43);
            this.gtlStepDetails2.Multiline = true;
            this.gtlStepDetails2.Name = "gtlStepDetails2";
            this.gtlStepDetails2.Size = new System.Drawing.Size(384, 34);
            this.gtlStepDetails2.TabIndex = 1;
            this.gtlStepDetails2.Text = "ztControlText1";
            this.gtlStepDetails2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.top_left;
            this.gtlStepDetails2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.small;
            this.gtlStepDetails2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
            this.gtlStepDetails2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.textBeforeImage;
            this.gtlStepDetails2.TextImageSeparator = 20;
            this.gtlStepDetails2.Transparent = true;
            this.gtlStepDetails2.Visible = false;
            this.gtlStepDetails2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.wordWrap;
            // 
            // GTLTransactionStepItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gtlStepDetails2);
            this.Controls.Add(this.gtlStepDetails1);
            this.Name = "GTLTransactionStepItem";
            this.Size = new System.Drawing.Size(400, 80);
            this.OnClearData += new System.EventHandler(this.GTLTransactionStepItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.GTLTransactionStepItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
