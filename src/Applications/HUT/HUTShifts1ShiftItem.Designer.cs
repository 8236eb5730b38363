namespace IxmeTia.Applications.HUT
{
  partial class HUTShifts1ShiftItem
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
      this.shiftActivity1 = new ZTGraphicLib.Controls.ZTControlText();
      this.shiftDate = new ZTGraphicLib.Controls.ZTControlText();
      this.SuspendLayout();
      // 
      // shiftActivity1
      // 
      this.shiftActivity1.AllowScrolling = false;
      this.shiftActivity1.AutosizeHeightToText = false;
      this.shiftActivity1.AutoSizeToImage = false;
      this.shiftActivity1.AutosizeWidthToText = false;
      this.shiftActivity1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
      this.shiftActivity1.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.shiftActivity1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
      this.shiftActivity1.HexBackColor = "#C0-C0-C0";
      this.shiftActivity1.HexBorderColor = "#A0-A0-A0";
      this.shiftActivity1.HexDisabledColor = "#A9-A9-A9";
      this.shiftActivity1.HexForeColor = "#54-54-54";
      this.shiftActivity1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.shiftActivity1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
      this.shiftActivity1.ImageFromPathFile = "";
      this.shiftActivity1.ImageNullColor = System.Drawing.Color.White;
      this.shiftActivity1.Location = new System.Drawing.Point(3, 59);
      this.shiftActivity1.Multiline = false;
      this.shiftActivity1.Name = "shiftActivity1";
      this.shiftActivity1.Size = new System.Drawing.Size(393, 25);
      this.shiftActivity1.TabIndex = 8;
      this.shiftActivity1.Text = "ztLabel1";
      this.shiftActivity1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
      this.shiftActivity1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H4;
      this.shiftActivity1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoThin;
      this.shiftActivity1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
      this.shiftActivity1.TextImageSeparator = 0;
      this.shiftActivity1.Transparent = true;
      this.shiftActivity1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DoNotWrap;
      // 
      // shiftDate
      // 
      this.shiftDate.AllowScrolling = false;
      this.shiftDate.AutosizeHeightToText = false;
      this.shiftDate.AutoSizeToImage = false;
      this.shiftDate.AutosizeWidthToText = false;
      this.shiftDate.BorderThickness = new int[4] { 0, 0, 0, 0 };
      this.shiftDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
      this.shiftDate.HexBackColor = "#C0-C0-C0";
      this.shiftDate.HexBorderColor = "#A0-A0-A0";
      this.shiftDate.HexDisabledColor = "#A9-A9-A9";
      this.shiftDate.HexForeColor = "#00-00-00";
      this.shiftDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
      this.shiftDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
      this.shiftDate.ImageFromPathFile = "";
      this.shiftDate.ImageNullColor = System.Drawing.Color.White;
      this.shiftDate.Location = new System.Drawing.Point(3, 3);
      this.shiftDate.Multiline = true;
      this.shiftDate.Name = "shiftDate";
      this.shiftDate.Size = new System.Drawing.Size(393, 50);
      this.shiftDate.TabIndex = 7;
      this.shiftDate.Text = "ztLabel1";
      this.shiftDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
      this.shiftDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H6;
      this.shiftDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoThin;
      this.shiftDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
      this.shiftDate.TextImageSeparator = 0;
      this.shiftDate.Transparent = true;
      this.shiftDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DoNotWrap;
      // 
      // HUTShifts1ShiftItem
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.shiftActivity1);
      this.Controls.Add(this.shiftDate);
      this.Name = "HUTShifts1ShiftItem";
      this.Size = new System.Drawing.Size(409, 91);
      this.OnClearData += new System.EventHandler(this.HUTMyShiftItem_OnClearData);
      this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HUTMyShiftItem_OnLoadData);
      this.ResumeLayout(false);
    }

    #endregion

    private ZTGraphicLib.Controls.ZTControlText shiftActivity1;
    private ZTGraphicLib.Controls.ZTControlText shiftDate;
  }
}
