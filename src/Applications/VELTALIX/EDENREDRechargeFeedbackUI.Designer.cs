namespace IxmeTia.Applications.VELTALIX
{
    partial class EDENREDRechargeFeedbackUI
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
            this.lblMessage = new ZTGraphicLib.Controls.ZTControlText();
            this.lblOperationStatus = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumFontSize;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblMessage
            // 
            this.lblMessage.AllowScrolling = false;
            this.lblMessage.AutosizeHeightToText = false;
            this.lblMessage.AutoSizeToImage = false;
            this.lblMessage.AutosizeWidthToText = false;
            this.lblMessage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMessage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ZTVisible;
            this.lblMessage.HexBackColor = "#C0-C0-C0";
            this.lblMessage.HexBorderColor = "#A0-A0-A0";
            this.lblMessage.HexDisabledColor = "#A9-A9-A9";
            this.lblMessage.HexForeColor = "#54-54-54";
            this.lblMessage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMessage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMessage.ImageFromPathFile = "";
            this.lblMessage.ImageNullColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(44, 255);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(414, 92);
            this.lblMessage.TabIndex = 19;
            this.lblMessage.Text = null;
            this.lblMessage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.lblMessage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumFontSize;
            this.lblMessage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.lblMessage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMessage.TextImageSeparator = 20;
            this.lblMessage.Transparent = true;
            this.lblMessage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WrapAlways;
            // 
            // lblOperationStatus
            // 
            this.lblOperationStatus.AllowScrolling = false;
            this.lblOperationStatus.AutosizeHeightToText = false;
            this.lblOperationStatus.AutoSizeToImage = false;
            this.lblOperationStatus.AutosizeWidthToText = false;
            this.lblOperationStatus.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblOperationStatus.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ZTVisible;
            this.lblOperationStatus.HexBackColor = "#C0-C0-C0";
            this.lblOperationStatus.HexBorderColor = "#A0-A0-A0";
            this.lblOperationStatus.HexDisabledColor = "#A9-A9-A9";
            this.lblOperationStatus.HexForeColor = "#60-A9-17";
            this.lblOperationStatus.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblOperationStatus.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblOperationStatus.ImageFromPathFile = "";
            this.lblOperationStatus.ImageNullColor = System.Drawing.Color.White;
            this.lblOperationStatus.Location = new System.Drawing.Point(44, 157);
            this.lblOperationStatus.Multiline = false;
            this.lblOperationStatus.Name = "lblOperationStatus";
            this.lblOperationStatus.Size = new System.Drawing.Size(414, 92);
            this.lblOperationStatus.TabIndex = 18;
            this.lblOperationStatus.Text = null;
            this.lblOperationStatus.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblOperationStatus.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumFontSize;
            this.lblOperationStatus.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.lblOperationStatus.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblOperationStatus.TextImageSeparator = 20;
            this.lblOperationStatus.Transparent = true;
            this.lblOperationStatus.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // EDENREDRechargeFeedbackUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblOperationStatus);
            this.Name = "EDENREDRechargeFeedbackUI";
            this.Size = new System.Drawing.Size(503, 505);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblOperationStatus, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblMessage;
        private ZTGraphicLib.Controls.ZTControlText lblOperationStatus;
    }
}
