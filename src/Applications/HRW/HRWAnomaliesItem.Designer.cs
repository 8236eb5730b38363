namespace IxmeTia.Applications.HRW
{
    partial class HRWAnomaliesItem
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
            this.lblType = new ZTGraphicLib.Controls.ZTControlText();
            this.anomalyImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AllowScrolling = false;
            this.lblType.AutosizeHeightToText = false;
            this.lblType.AutoSizeToImage = false;
            this.lblType.AutosizeWidthToText = false;
            this.lblType.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblType.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Vista;
            this.lblType.HexBackColor = "#C0-C0-C0";
            this.lblType.HexBorderColor = "#A0-A0-A0";
            this.lblType.HexDisabledColor = "#A9-A9-A9";
            this.lblType.HexForeColor = "#54-54-54";
            this.lblType.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.lblType.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.ImageFromPathFile = "";
            this.lblType.ImageNullColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(64, 3);
            this.lblType.Multiline = true;
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(463, 68);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Description";
            this.lblType.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontMedium;
            this.lblType.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblType.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblType.TextImageSeparator = 0;
            this.lblType.Transparent = true;
            this.lblType.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WrapWhenNeeded;
            // 
            // anomalyImage
            // 
            this.anomalyImage.AllowScrolling = false;
            this.anomalyImage.AutoSizeToImage = false;
            this.anomalyImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.anomalyImage.HexBackColor = "#E5-14-00";
            this.anomalyImage.HexBorderColor = "#A0-A0-A0";
            this.anomalyImage.HexDisabledColor = "#C0-C0-C0";
            this.anomalyImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.anomalyImage.ImageFromPathFile = "";
            this.anomalyImage.ImageNullColor = System.Drawing.Color.White;
            this.anomalyImage.Location = new System.Drawing.Point(3, 13);
            this.anomalyImage.Name = "anomalyImage";
            this.anomalyImage.Size = new System.Drawing.Size(48, 48);
            this.anomalyImage.TabIndex = 6;
            this.anomalyImage.Transparent = false;
            this.anomalyImage.Visible = false;
            // 
            // HRWAnomaliesItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.anomalyImage);
            this.Controls.Add(this.lblType);
            this.Name = "HRWAnomaliesItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HRWAnomaliesItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HRWAnomaliesItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblType;
        private ZTGraphicLib.Controls.ZTControl anomalyImage;
    }
}
