namespace IxmeTia.HostApplication
{
  partial class ZTTimePicker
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
      this.btnClose = new ZTGraphicLib.Controls.ZTControlText();
      this.btnConfirm = new ZTGraphicLib.Controls.ZTControlText();
      this.numHours = new ZTGraphicLib.Controls.ZTNumericUpDown();
      this.numMinutes = new ZTGraphicLib.Controls.ZTNumericUpDown();
      this.numSeconds = new ZTGraphicLib.Controls.ZTNumericUpDown();
      this.numAmPm = new ZTGraphicLib.Controls.ZTStringsUpDown();
      this.numHours2 = new ZTGraphicLib.Controls.ZTNumericUpDown();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      this.btnClose.AllowScrolling = false;
      this.btnClose.AutosizeHeightToText = false;
      this.btnClose.AutoSizeToImage = false;
      this.btnClose.AutosizeWidthToText = false;
      this.btnClose.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.btnClose.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
      this.btnClose.HexBackColor = "#00-00-00";
      this.btnClose.HexBorderColor = "#A0-A0-A0";
      this.btnClose.HexDisabledColor = "#C0-C0-C0";
      this.btnClose.HexForeColor = "#00-00-00";
      this.btnClose.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Close;
      this.btnClose.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
      this.btnClose.ImageFromPathFile = "";
      this.btnClose.ImageNullColor = System.Drawing.Color.White;
      this.btnClose.Location = new System.Drawing.Point(602, 13);
      this.btnClose.Multiline = false;
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(27, 26);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "btnClose";
      this.btnClose.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
      this.btnClose.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
      this.btnClose.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
      this.btnClose.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
      this.btnClose.TextImageSeparator = 0;
      this.btnClose.Transparent = true;
      this.btnClose.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DoNotWrap;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnConfirm
      // 
      this.btnConfirm.AllowScrolling = false;
      this.btnConfirm.AutosizeHeightToText = false;
      this.btnConfirm.AutoSizeToImage = false;
      this.btnConfirm.AutosizeWidthToText = false;
      this.btnConfirm.BorderThickness = new int[4] { 1, 1, 1, 1 };
      this.btnConfirm.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
      this.btnConfirm.HexBackColor = "#E9-E9-E9";
      this.btnConfirm.HexBorderColor = "#A0-A0-A0";
      this.btnConfirm.HexDisabledColor = "#C0-C0-C0";
      this.btnConfirm.HexForeColor = "#00-00-00";
      this.btnConfirm.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.btnConfirm.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
      this.btnConfirm.ImageFromPathFile = "";
      this.btnConfirm.ImageNullColor = System.Drawing.Color.White;
      this.btnConfirm.Location = new System.Drawing.Point(206, 392);
      this.btnConfirm.Multiline = false;
      this.btnConfirm.Name = "btnConfirm";
      this.btnConfirm.Size = new System.Drawing.Size(318, 43);
      this.btnConfirm.TabIndex = 11;
      this.btnConfirm.Text = "Confirm";
      this.btnConfirm.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
      this.btnConfirm.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H6;
      this.btnConfirm.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto;
      this.btnConfirm.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
      this.btnConfirm.TextImageSeparator = 0;
      this.btnConfirm.Transparent = false;
      this.btnConfirm.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DoNotWrap;
      this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
      // 
      // numHours
      // 
      this.numHours.AllowScrolling = false;
      this.numHours.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.numHours.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.numHours.Format = "00";
      this.numHours.HexBackColor = "#C0-C0-C0";
      this.numHours.HexBorderColor = "#A0-A0-A0";
      this.numHours.Increment = 1;
      this.numHours.Location = new System.Drawing.Point(75, 105);
      this.numHours.MaxValue = 23;
      this.numHours.MinValue = 0;
      this.numHours.Name = "numHours";
      this.numHours.RestartOnLimit = true;
      this.numHours.Size = new System.Drawing.Size(88, 240);
      this.numHours.TabIndex = 12;
      this.numHours.Transparent = true;
      this.numHours.Value = 0;
      // 
      // numMinutes
      // 
      this.numMinutes.AllowScrolling = false;
      this.numMinutes.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.numMinutes.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.numMinutes.Format = "00";
      this.numMinutes.HexBackColor = "#C0-C0-C0";
      this.numMinutes.HexBorderColor = "#A0-A0-A0";
      this.numMinutes.Increment = 1;
      this.numMinutes.Location = new System.Drawing.Point(206, 105);
      this.numMinutes.MaxValue = 59;
      this.numMinutes.MinValue = 0;
      this.numMinutes.Name = "numMinutes";
      this.numMinutes.RestartOnLimit = true;
      this.numMinutes.Size = new System.Drawing.Size(99, 240);
      this.numMinutes.TabIndex = 13;
      this.numMinutes.Transparent = true;
      this.numMinutes.Value = 0;
      // 
      // numSeconds
      // 
      this.numSeconds.AllowScrolling = false;
      this.numSeconds.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.numSeconds.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.numSeconds.Format = "00";
      this.numSeconds.HexBackColor = "#C0-C0-C0";
      this.numSeconds.HexBorderColor = "#A0-A0-A0";
      this.numSeconds.Increment = 1;
      this.numSeconds.Location = new System.Drawing.Point(355, 92);
      this.numSeconds.MaxValue = 59;
      this.numSeconds.MinValue = 0;
      this.numSeconds.Name = "numSeconds";
      this.numSeconds.RestartOnLimit = true;
      this.numSeconds.Size = new System.Drawing.Size(66, 253);
      this.numSeconds.TabIndex = 14;
      this.numSeconds.Transparent = true;
      this.numSeconds.Value = 0;
      // 
      // numAmPm
      // 
      this.numAmPm.AllowScrolling = false;
      this.numAmPm.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.numAmPm.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.numAmPm.HexBackColor = "#C0-C0-C0";
      this.numAmPm.HexBorderColor = "#A0-A0-A0";
      this.numAmPm.Location = new System.Drawing.Point(475, 105);
      this.numAmPm.Name = "numAmPm";
      this.numAmPm.ScrollableValues = new string[] { "AM", "PM" };
      this.numAmPm.Size = new System.Drawing.Size(75, 240);
      this.numAmPm.TabIndex = 15;
      this.numAmPm.Transparent = true;
      this.numAmPm.Value = "AM";
      // 
      // numHours2
      // 
      this.numHours2.AllowScrolling = false;
      this.numHours2.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.numHours2.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.numHours2.Format = "00";
      this.numHours2.HexBackColor = "#C0-C0-C0";
      this.numHours2.HexBorderColor = "#A0-A0-A0";
      this.numHours2.Increment = 1;
      this.numHours2.Location = new System.Drawing.Point(140, 102);
      this.numHours2.MaxValue = 12;
      this.numHours2.MinValue = 1;
      this.numHours2.Name = "numHours2";
      this.numHours2.RestartOnLimit = true;
      this.numHours2.Size = new System.Drawing.Size(88, 240);
      this.numHours2.TabIndex = 13;
      this.numHours2.Transparent = true;
      this.numHours2.Value = 12;
      // 
      // ZTTimePicker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
      this.BorderThickness = new int[4] { 2, 2, 2, 2 };
      this.ClientSize = new System.Drawing.Size(674, 455);
      this.Controls.Add(this.numHours2);
      this.Controls.Add(this.numAmPm);
      this.Controls.Add(this.numSeconds);
      this.Controls.Add(this.numMinutes);
      this.Controls.Add(this.numHours);
      this.Controls.Add(this.btnConfirm);
      this.Controls.Add(this.btnClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ZTTimePicker";
      this.Text = "ZTTimePicker";
      this.ResumeLayout(false);
    }

    #endregion

    private ZTGraphicLib.Controls.ZTControlText btnClose;
    private ZTGraphicLib.Controls.ZTControlText btnConfirm;
    private ZTGraphicLib.Controls.ZTNumericUpDown numHours;
    private ZTGraphicLib.Controls.ZTNumericUpDown numMinutes;
    private ZTGraphicLib.Controls.ZTNumericUpDown numSeconds;
    private ZTGraphicLib.Controls.ZTStringsUpDown numAmPm;
    private ZTGraphicLib.Controls.ZTNumericUpDown numHours2;
  }
}
