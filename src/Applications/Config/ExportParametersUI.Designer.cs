namespace IxmeTia.Applications.Config
{
    partial class ExportParametersUI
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
            this.btnExportParameters = new ZTGraphicLib.Controls.ZTControlText();
            this.exportFileName = new ZTGraphicLib.Controls.ZTControlText();
            this.lblExportFile = new ZTGraphicLib.Controls.ZTControlText();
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
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnExportParameters
            // 
            this.btnExportParameters.AllowScrolling = false;
            this.btnExportParameters.AutosizeHeightToText = false;
            this.btnExportParameters.AutoSizeToImage = false;
            this.btnExportParameters.AutosizeWidthToText = false;
            this.btnExportParameters.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnExportParameters.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ZTVisible;
            this.btnExportParameters.HexBackColor = "#D7-D7-D7";
            this.btnExportParameters.HexBorderColor = "#A0-A0-A0";
            this.btnExportParameters.HexDisabledColor = "#A9-A9-A9";
            this.btnExportParameters.HexForeColor = "#54-54-54";
            this.btnExportParameters.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnExportParameters.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnExportParameters.ImageFromPathFile = "";
            this.btnExportParameters.ImageNullColor = System.Drawing.Color.White;
            this.btnExportParameters.Location = new System.Drawing.Point(61, 643);
            this.btnExportParameters.Multiline = false;
            this.btnExportParameters.Name = "btnExportParameters";
            this.btnExportParameters.Size = new System.Drawing.Size(355, 52);
            this.btnExportParameters.TabIndex = 3;
            this.btnExportParameters.Text = "Export";
            this.btnExportParameters.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnExportParameters.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SmallLowerFontSize;
            this.btnExportParameters.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.btnExportParameters.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnExportParameters.TextImageSeparator = 0;
            this.btnExportParameters.Transparent = false;
            this.btnExportParameters.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnExportParameters.Click += new System.EventHandler(this.btnExportParameters_Click);
            // 
            // exportFileName
            // 
            this.exportFileName.AllowScrolling = false;
            this.exportFileName.AutosizeHeightToText = false;
            this.exportFileName.AutoSizeToImage = false;
            this.exportFileName.AutosizeWidthToText = false;
            this.exportFileName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.exportFileName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ZTVisible;
            this.exportFileName.HexBackColor = "#C0-C0-C0";
            this.exportFileName.HexBorderColor = "#A0-A0-A0";
            this.exportFileName.HexDisabledColor = "#C0-C0-C0";
            this.exportFileName.HexForeColor = "#54-54-54";
            this.exportFileName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.exportFileName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.exportFileName.ImageFromPathFile = "";
            this.exportFileName.ImageNullColor = System.Drawing.Color.White;
            this.exportFileName.Location = new System.Drawing.Point(80, 260);
            this.exportFileName.Multiline = true;
            this.exportFileName.Name = "exportFileName";
            this.exportFileName.Size = new System.Drawing.Size(200, 46);
            this.exportFileName.TabIndex = 23;
            this.exportFileName.Text = "ztControlText1";
            this.exportFileName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.exportFileName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Automatic;
            this.exportFileName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.exportFileName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.exportFileName.TextImageSeparator = 0;
            this.exportFileName.Transparent = true;
            this.exportFileName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // lblExportFile
            // 
            this.lblExportFile.AllowScrolling = false;
            this.lblExportFile.AutosizeHeightToText = false;
            this.lblExportFile.AutoSizeToImage = false;
            this.lblExportFile.AutosizeWidthToText = false;
            this.lblExportFile.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblExportFile.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ZTVisible;
            this.lblExportFile.HexBackColor = "#C0-C0-C0";
            this.lblExportFile.HexBorderColor = "#A0-A0-A0";
            this.lblExportFile.HexDisabledColor = "#C0-C0-C0";
            this.lblExportFile.HexForeColor = "#54-54-54";
            this.lblExportFile.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblExportFile.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblExportFile.ImageFromPathFile = "";
            this.lblExportFile.ImageNullColor = System.Drawing.Color.White;
            this.lblExportFile.Location = new System.Drawing.Point(80, 208);
            this.lblExportFile.Multiline = false;
            this.lblExportFile.Name = "lblExportFile";
            this.lblExportFile.Size = new System.Drawing.Size(200, 46);
            this.lblExportFile.TabIndex = 22;
            this.lblExportFile.Text = "ztControlText1";
            this.lblExportFile.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblExportFile.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Automatic;
            this.lblExportFile.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblExportFile.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblExportFile.TextImageSeparator = 0;
            this.lblExportFile.Transparent = true;
            this.lblExportFile.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // ExportParametersUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.exportFileName);
            this.Controls.Add(this.lblExportFile);
            this.Controls.Add(this.btnExportParameters);
            this.Name = "ExportParametersUI";
            this.Controls.SetChildIndex(this.btnExportParameters, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblExportFile, 0);
            this.Controls.SetChildIndex(this.exportFileName, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText btnExportParameters;
        private ZTGraphicLib.Controls.ZTControlText exportFileName;
        private ZTGraphicLib.Controls.ZTControlText lblExportFile;
    }
}
