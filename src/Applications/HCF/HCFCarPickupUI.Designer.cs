namespace IxmeTia.Applications.HCF
{
    partial class HCFCarPickupUI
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
            this.btnReserveCar = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCarName = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCarDetails = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCarStatus = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCarReservation = new ZTGraphicLib.Controls.ZTControlText();
            this.PeriodDataBlock = new IxmeTia.Applications.HCF.HCFPeriodDataBlock();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderSx
            // 
            this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // btnReserveCar
            // 
            this.btnReserveCar.AllowScrolling = false;
            this.btnReserveCar.AutosizeHeightToText = false;
            this.btnReserveCar.AutoSizeToImage = false;
            this.btnReserveCar.AutosizeWidthToText = false;
            this.btnReserveCar.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnReserveCar.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.btnReserveCar.HexBackColor = "#00-FF-00";
            this.btnReserveCar.HexBorderColor = "#A0-A0-A0";
            this.btnReserveCar.HexDisabledColor = "#A9-A9-A9";
            this.btnReserveCar.HexForeColor = "#54-54-54";
            this.btnReserveCar.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.btnReserveCar.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnReserveCar.ImageFromPathFile = "";
            this.btnReserveCar.ImageNullColor = System.Drawing.Color.White;
            this.btnReserveCar.Location = new System.Drawing.Point(6, 726);
            this.btnReserveCar.MaxNumberOfLines = 0;
            this.btnReserveCar.Multiline = false;
            this.btnReserveCar.Name = "btnReserveCar";
            this.btnReserveCar.Size = new System.Drawing.Size(459, 72);
            this.btnReserveCar.TabIndex = 14;
            this.btnReserveCar.Text = "BUTTON";
            this.btnReserveCar.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnReserveCar.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraLarge;
            this.btnReserveCar.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.btnReserveCar.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnReserveCar.TextImageSeparator = 0;
            this.btnReserveCar.Transparent = false;
            this.btnReserveCar.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnReserveCar.Click += new System.EventHandler(this.btnReserveCar_Click);
            // 
            // lblCarName
            // 
            this.lblCarName.AllowScrolling = false;
            this.lblCarName.AutosizeHeightToText = false;
            this.lblCarName.AutoSizeToImage = false;
            this.lblCarName.AutosizeWidthToText = false;
            this.lblCarName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCarName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.lblCarName.HexBackColor = "#C0-C0-C0";
            this.lblCarName.HexBorderColor = "#A0-A0-A0";
            this.lblCarName.HexDisabledColor = "#A9-A9-A9";
            this.lblCarName.HexForeColor = "#FF-00-00";
            this.lblCarName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.lblCarName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarName.ImageFromPathFile = "";
            this.lblCarName.ImageNullColor = System.Drawing.Color.White;
            this.lblCarName.Location = new System.Drawing.Point(3, 141);
            this.lblCarName.MaxNumberOfLines = 0;
            this.lblCarName.Multiline = false;
            this.lblCarName.Name = "lblCarName";
            this.lblCarName.Size = new System.Drawing.Size(474, 52);
            this.lblCarName.TabIndex = 15;
            this.lblCarName.Text = "Vehicle Name";
            this.lblCarName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Larger;
            this.lblCarName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCarName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCarName.TextImageSeparator = 0;
            this.lblCarName.Transparent = true;
            this.lblCarName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblCarDetails
            // 
            this.lblCarDetails.AllowScrolling = false;
            this.lblCarDetails.AutosizeHeightToText = false;
            this.lblCarDetails.AutoSizeToImage = false;
            this.lblCarDetails.AutosizeWidthToText = false;
            this.lblCarDetails.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCarDetails.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.lblCarDetails.HexBackColor = "#C0-C0-C0";
            this.lblCarDetails.HexBorderColor = "#A0-A0-A0";
            this.lblCarDetails.HexDisabledColor = "#A9-A9-A9";
            this.lblCarDetails.HexForeColor = "#FF-00-00";
            this.lblCarDetails.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.lblCarDetails.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarDetails.ImageFromPathFile = "";
            this.lblCarDetails.ImageNullColor = System.Drawing.Color.White;
            this.lblCarDetails.Location = new System.Drawing.Point(6, 199);
            this.lblCarDetails.MaxNumberOfLines = 0;
            this.lblCarDetails.Multiline = false;
            this.lblCarDetails.Name = "lblCarDetails";
            this.lblCarDetails.Size = new System.Drawing.Size(474, 161);
            this.lblCarDetails.TabIndex = 16;
            this.lblCarDetails.Text = "Car Details \nDetail Line #2 \nDetail Line #3 \nDetail Line #4 \nDetail Line #5";
            this.lblCarDetails.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarDetails.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblCarDetails.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.lblCarDetails.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCarDetails.TextImageSeparator = 0;
            this.lblCarDetails.Transparent = true;
            this.lblCarDetails.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblCarStatus
            // 
            this.lblCarStatus.AllowScrolling = false;
            this.lblCarStatus.AutosizeHeightToText = false;
            this.lblCarStatus.AutoSizeToImage = false;
            this.lblCarStatus.AutosizeWidthToText = false;
            this.lblCarStatus.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCarStatus.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.lblCarStatus.HexBackColor = "#C0-C0-C0";
            this.lblCarStatus.HexBorderColor = "#A0-A0-A0";
            this.lblCarStatus.HexDisabledColor = "#A9-A9-A9";
            this.lblCarStatus.HexForeColor = "#10-BA-10";
            this.lblCarStatus.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.lblCarStatus.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarStatus.ImageFromPathFile = "";
            this.lblCarStatus.ImageNullColor = System.Drawing.Color.White;
            this.lblCarStatus.Location = new System.Drawing.Point(3, 366);
            this.lblCarStatus.MaxNumberOfLines = 2;
            this.lblCarStatus.Multiline = true;
            this.lblCarStatus.Name = "lblCarStatus";
            this.lblCarStatus.Size = new System.Drawing.Size(474, 52);
            this.lblCarStatus.TabIndex = 17;
            this.lblCarStatus.Text = "Car Status";
            this.lblCarStatus.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarStatus.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblCarStatus.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.lblCarStatus.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCarStatus.TextImageSeparator = 0;
            this.lblCarStatus.Transparent = true;
            this.lblCarStatus.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WrapAsParagraphAligned;
            // 
            // lblCarReservation
            // 
            this.lblCarReservation.AllowScrolling = false;
            this.lblCarReservation.AutosizeHeightToText = false;
            this.lblCarReservation.AutoSizeToImage = false;
            this.lblCarReservation.AutosizeWidthToText = false;
            this.lblCarReservation.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCarReservation.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.lblCarReservation.HexBackColor = "#C0-C0-C0";
            this.lblCarReservation.HexBorderColor = "#A0-A0-A0";
            this.lblCarReservation.HexDisabledColor = "#A9-A9-A9";
            this.lblCarReservation.HexForeColor = "#00-00-00";
            this.lblCarReservation.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.lblCarReservation.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarReservation.ImageFromPathFile = "";
            this.lblCarReservation.ImageNullColor = System.Drawing.Color.White;
            this.lblCarReservation.Location = new System.Drawing.Point(3, 424);
            this.lblCarReservation.MaxNumberOfLines = 0;
            this.lblCarReservation.Multiline = false;
            this.lblCarReservation.Name = "lblCarReservation";
            this.lblCarReservation.Size = new System.Drawing.Size(203, 42);
            this.lblCarReservation.TabIndex = 18;
            this.lblCarReservation.Text = "Prenotare fino a:";
            this.lblCarReservation.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCarReservation.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblCarReservation.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.lblCarReservation.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCarReservation.TextImageSeparator = 0;
            this.lblCarReservation.Transparent = true;
            this.lblCarReservation.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // PeriodDataBlock
            // 
            this.PeriodDataBlock.AllowScrolling = false;
            this.PeriodDataBlock.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Void;
            this.PeriodDataBlock.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.PeriodDataBlock.HexBackColor = "#C0-C0-C0";
            this.PeriodDataBlock.HexBorderColor = "#A0-A0-A0";
            this.PeriodDataBlock.Location = new System.Drawing.Point(6, 472);
            this.PeriodDataBlock.Name = "PeriodDataBlock";
            this.PeriodDataBlock.Owner = null;
            this.PeriodDataBlock.Size = new System.Drawing.Size(232, 254);
            this.PeriodDataBlock.TabIndex = 19;
            this.PeriodDataBlock.Transparent = true;
            // 
            // HCFCarPickupUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PeriodDataBlock);
            this.Controls.Add(this.lblCarReservation);
            this.Controls.Add(this.lblCarStatus);
            this.Controls.Add(this.lblCarDetails);
            this.Controls.Add(this.lblCarName);
            this.Controls.Add(this.btnReserveCar);
            this.Name = "HCFCarPickupUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnReserveCar, 0);
            this.Controls.SetChildIndex(this.lblCarName, 0);
            this.Controls.SetChildIndex(this.lblCarDetails, 0);
            this.Controls.SetChildIndex(this.lblCarStatus, 0);
            this.Controls.SetChildIndex(this.lblCarReservation, 0);
            this.Controls.SetChildIndex(this.PeriodDataBlock, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText btnReserveCar;
        private ZTGraphicLib.Controls.ZTControlText lblCarName;
        private ZTGraphicLib.Controls.ZTControlText lblCarDetails;
        private ZTGraphicLib.Controls.ZTControlText lblCarStatus;
        private ZTGraphicLib.Controls.ZTControlText lblCarReservation;
        private HCFPeriodDataBlock PeriodDataBlock;

    }
}
