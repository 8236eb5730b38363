using IxmeTia.HostApplication;

namespace IxmeTia.Applications.HCF
{
   partial class HCFPeriodDataBlock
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
         this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
         this.lblTime = new ZTGraphicLib.Controls.ZTControlText();
         this.dtpTime = new IxmeTia.HostApplication.ZTTimeMaskedTextBox();
         this.dtpDate = new IxmeTia.HostApplication.ZTDateMaskedTextBox();
         this.SuspendLayout();
         // 
         // lblDate
         // 
         this.lblDate.AllowScrolling = false;
         this.lblDate.AutosizeHeightToText = false;
         this.lblDate.AutoSizeToImage = false;
         this.lblDate.AutosizeWidthToText = false;
         this.lblDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
         this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
         this.lblDate.HexBackColor = "#00-00-00";
         this.lblDate.HexBorderColor = "#A0-A0-A0";
         this.lblDate.HexDisabledColor = "#C0-C0-C0";
         this.lblDate.HexForeColor = "#54-54-54";
         this.lblDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
         this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.lblDate.ImageFromPathFile = "";
         this.lblDate.ImageNullColor = System.Drawing.Color.White;
         this.lblDate.Location = new System.Drawing.Point(3, 3);
         this.lblDate.MaxNumberOfLines = 0;
         this.lblDate.Multiline = false;
         this.lblDate.Name = "lblDate";
         this.lblDate.Size = new System.Drawing.Size(150, 50);
         this.lblDate.TabIndex = 2;
         this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size15;
         this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Open_Sans;
         this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
         this.lblDate.TextImageSeparator = 0;
         this.lblDate.Transparent = true;
         this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
         // 
         // lblTime
         // 
         this.lblTime.AllowScrolling = false;
         this.lblTime.AutosizeHeightToText = false;
         this.lblTime.AutoSizeToImage = false;
         this.lblTime.AutosizeWidthToText = false;
         this.lblTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
         this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
         this.lblTime.HexBackColor = "#00-00-00";
         this.lblTime.HexBorderColor = "#A0-A0-A0";
         this.lblTime.HexDisabledColor = "#C0-C0-C0";
         this.lblTime.HexForeColor = "#54-54-54";
         this.lblTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
         this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.lblTime.ImageFromPathFile = "";
         this.lblTime.ImageNullColor = System.Drawing.Color.White;
         this.lblTime.Location = new System.Drawing.Point(3, 115);
         this.lblTime.MaxNumberOfLines = 0;
         this.lblTime.Multiline = false;
         this.lblTime.Name = "lblTime";
         this.lblTime.Size = new System.Drawing.Size(150, 50);
         this.lblTime.TabIndex = 4;
         this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size15;
         this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Open_Sans;
         this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
         this.lblTime.TextImageSeparator = 0;
         this.lblTime.Transparent = true;
         this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
         // 
         // dtpTime
         // 
         this.dtpTime.AllowScrolling = false;
         this.dtpTime.AutosizeHeightToText = false;
         this.dtpTime.AutoSizeToImage = false;
         this.dtpTime.AutosizeWidthToText = false;
         this.dtpTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.dtpTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
         this.dtpTime.CurrentTime = System.TimeSpan.Parse("00:00:00");
         this.dtpTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
         this.dtpTime.Format = IxmeTia.HostApplication.ZTTimeMaskedTextBox.TimeFormat.TimeMins;
         this.dtpTime.HexBackColor = "#F3-F3-F3";
         this.dtpTime.HexBorderColor = "#A0-A0-A0";
         this.dtpTime.HexDisabledColor = "#C0-C0-C0";
         this.dtpTime.HexForeColor = "#00-00-00";
         this.dtpTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
         this.dtpTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.dtpTime.ImageFromPathFile = "";
         this.dtpTime.ImageNullColor = System.Drawing.Color.White;
         this.dtpTime.Location = new System.Drawing.Point(3, 171);
         this.dtpTime.MaxNumberOfLines = 0;
         this.dtpTime.Multiline = false;
         this.dtpTime.Name = "dtpTime";
         this.dtpTime.Owner = null;
         this.dtpTime.Size = new System.Drawing.Size(200, 50);
         this.dtpTime.TabIndex = 6;
         this.dtpTime.Text = "12:00 ";
         this.dtpTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.dtpTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size15;
         this.dtpTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Open_Sans_SemiBold;
         this.dtpTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
         this.dtpTime.TextImageSeparator = 0;
         this.dtpTime.Transparent = false;
         this.dtpTime.ValueChanged += new IxmeTia.HostApplication.ZTTimeMaskedTextBox.ValueChangedEventHandler(this.dtpTime_ValueChanged);
         this.dtpTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
         // 
         // dtpDate
         // 
         this.dtpDate.AllowScrolling = false;
         this.dtpDate.AutosizeHeightToText = false;
         this.dtpDate.AutoSizeToImage = false;
         this.dtpDate.AutosizeWidthToText = false;
         this.dtpDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.dtpDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
         this.dtpDate.CustomFormat = null;
         this.dtpDate.Day = new System.DateTime(0L);
         this.dtpDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
         this.dtpDate.Format = IxmeTia.HostApplication.ZTDateMaskedTextBox.DateFormat.DateShort;
         this.dtpDate.HexBackColor = "#F3-F3-F3";
         this.dtpDate.HexBorderColor = "#A0-A0-A0";
         this.dtpDate.HexDisabledColor = "#C0-C0-C0";
         this.dtpDate.HexForeColor = "#00-00-00";
         this.dtpDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
         this.dtpDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.dtpDate.ImageFromPathFile = "";
         this.dtpDate.ImageNullColor = System.Drawing.Color.White;
         this.dtpDate.Location = new System.Drawing.Point(3, 59);
         this.dtpDate.MaxNumberOfLines = 0;
         this.dtpDate.Multiline = false;
         this.dtpDate.Name = "dtpDate";
         this.dtpDate.Owner = null;
         this.dtpDate.Size = new System.Drawing.Size(200, 50);
         this.dtpDate.TabIndex = 0;
         this.dtpDate.Text = null;
         this.dtpDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
         this.dtpDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size15;
         this.dtpDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Open_Sans_SemiBold;
         this.dtpDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
         this.dtpDate.TextImageSeparator = 0;
         this.dtpDate.Transparent = false;
         this.dtpDate.UseCustomFormat = false;
         this.dtpDate.ValueChanged += new IxmeTia.HostApplication.ZTDateMaskedTextBox.ValueChangedEventHandler(this.dtpDate_ValueChanged);
         this.dtpDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
         // 
         // HCFPeriodDataBlock
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.dtpTime);
         this.Controls.Add(this.lblTime);
         this.Controls.Add(this.lblDate);
         this.Controls.Add(this.dtpDate);
         this.Name = "HCFPeriodDataBlock";
         this.Size = new System.Drawing.Size(232, 248);
         this.ResumeLayout(false);

      }


      #endregion

      private ZTDateMaskedTextBox dtpDate;
      private ZTGraphicLib.Controls.ZTControlText lblDate;
      private ZTGraphicLib.Controls.ZTControlText lblTime;
      private ZTTimeMaskedTextBox dtpTime;
   }
}
