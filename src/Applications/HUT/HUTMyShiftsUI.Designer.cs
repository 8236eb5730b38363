using System;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HUT
{
    partial class HUTMyShiftsUI
    {
  /// <summary> 
  /// Variabile di progettazione necessaria.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary> 
  /// Pulire le risorse in uso.
  /// </summary>
  /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
  protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  #region Codice generato da Progettazione componenti

  /// <summary> 
  /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
  /// il contenuto del metodo con l'editor di codice.
  /// </summary>
  private void InitializeComponent()
  {
   this.lblDescription = new ZTGraphicLib.Controls.ZTControlText();
   this.rightArrowImage = new ZTGraphicLib.Controls.ZTControlText();
   this.leftArrowImage = new ZTGraphicLib.Controls.ZTControlText();
   this.myShiftsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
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
   this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
   this.lblWindowTitle.Visible = true;
   // 
   // headerCtrl
   // 
   this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
   // 
   // lblDescription
   // 
   this.lblDescription.AllowScrolling = false;
   this.lblDescription.AutosizeHeightToText = false;
   this.lblDescription.AutoSizeToImage = false;
   this.lblDescription.AutosizeWidthToText = false;
   this.lblDescription.BorderThickness = new int[] {
          0,
          0,
          0,
          0};
   this.lblDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ForeImageAndText;
   this.lblDescription.HexBackColor = "#C0-C0-C0";
   this.lblDescription.HexBorderColor = "#A0-A0-A0";
   this.lblDescription.HexDisabledColor = "#A9-A9-A9";
   this.lblDescription.HexForeColor = "#00-00-00";
   this.lblDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NoImage;
   this.lblDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
   this.lblDescription.ImageFromPathFile = "";
   this.lblDescription.ImageNullColor = System.Drawing.Color.White;
   this.lblDescription.Location = new System.Drawing.Point(113, 151);
   this.lblDescription.Multiline = false;
   this.lblDescription.Name = "lblDescription";
   this.lblDescription.Size = new System.Drawing.Size(250, 65);
   this.lblDescription.TabIndex = 4;
   this.lblDescription.Text = "ztControlText1";
   this.lblDescription.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
   this.lblDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.size16px;
   this.lblDescription.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialNarrow;
   this.lblDescription.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
   this.lblDescription.TextImageSeparator = 0;
   this.lblDescription.Transparent = true;
   this.lblDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
   // 
   // rightArrowImage
   // 
   this.rightArrowImage.AllowScrolling = false;
   this.rightArrowImage.AutosizeHeightToText = false;
   this.rightArrowImage.AutoSizeToImage = false;
   this.rightArrowImage.AutosizeWidthToText = false;
   this.rightArrowImage.BorderThickness = new int[] {
          0,
          0,
          0,
          0};
   this.rightArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
   this.rightArrowImage.HexBackColor = "#C0-C0-C0";
   this.rightArrowImage.HexBorderColor = "#A0-A0-A0";
   this.rightArrowImage.HexDisabledColor = "#A9-A9-A9";
   this.rightArrowImage.HexForeColor = "#00-00-00";
   this.rightArrowImage.Image = ZTStoredImage.ImageFrecciaDestra;
   this.rightArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
   this.rightArrowImage.ImageFromPathFile = "";
   this.rightArrowImage.ImageNullColor = System.Drawing.Color.White;
   this.rightArrowImage.Location = new System.Drawing.Point(400, 121);
   this.rightArrowImage.Multiline = false;
   this.rightArrowImage.Name = "rightArrowImage";
   this.rightArrowImage.Size = new System.Drawing.Size(70, 70);
   this.rightArrowImage.TabIndex = 11;
   this.rightArrowImage.Text = null;
   this.rightArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
   this.rightArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.size14px;
   this.rightArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialMedium;
   this.rightArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
   this.rightArrowImage.TextImageSeparator = 0;
   this.rightArrowImage.Transparent = true;
   this.rightArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
   this.rightArrowImage.Click += new System.EventHandler(this.rightArrowImage_Click);
   // 
   // leftArrowImage
   // 
   this.leftArrowImage.AllowScrolling = false;
   this.leftArrowImage.AutosizeHeightToText = false;
   this.leftArrowImage.AutoSizeToImage = false;
   this.leftArrowImage.AutosizeWidthToText = false;
   this.leftArrowImage.BorderThickness = new int[] {
          0,
          0,
          0,
          0};
   this.leftArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
   this.leftArrowImage.HexBackColor = "#C0-C0-C0";
   this.leftArrowImage.HexBorderColor = "#A0-A0-A0";
   this.leftArrowImage.HexDisabledColor = "#A9-A9-A9";
   this.leftArrowImage.HexForeColor = "#00-00-00";
   this.leftArrowImage.Image = ZTStoredImage.ImageFrecciaSinistra;
   this.leftArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
   this.leftArrowImage.ImageFromPathFile = "";
   this.leftArrowImage.ImageNullColor = System.Drawing.Color.White;
   this.leftArrowImage.Location = new System.Drawing.Point(10, 121);
   this.leftArrowImage.Multiline = false;
   this.leftArrowImage.Name = "leftArrowImage";
   this.leftArrowImage.Size = new System.Drawing.Size(70, 70);
   this.leftArrowImage.TabIndex = 10;
   this.leftArrowImage.Text = null;
   this.leftArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
   this.leftArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.size14px;
   this.leftArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialMedium;
   this.leftArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
   this.leftArrowImage.TextImageSeparator = 0;
   this.leftArrowImage.Transparent = true;
   this.leftArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
   this.leftArrowImage.Click += new System.EventHandler(this.leftArrowImage_Click);
   // 
   // myShiftsScrollableList
   // 
   this.myShiftsScrollableList.AllowScrolling = false;
   this.myShiftsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NoImage;
   this.myShiftsScrollableList.BorderThickness = new int[] {
          0,
          0,
          0,
          0};
   this.myShiftsScrollableList.ColumnLabels = null;
   this.myShiftsScrollableList.DefaultGroupDateFormat = DateTimeFormat.GenericFullDate;
   this.myShiftsScrollableList.GroupByField = "";
   this.myShiftsScrollableList.DefaultGroupFieldFormat = null;
   this.myShiftsScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.TopCenter;
   this.myShiftsScrollableList.DefaultGroupFontDimension = FontDimension.size16px;
   this.myShiftsScrollableList.DefaultGroupFontName = ZTControlText.FontName.ArialNarrow;
   this.myShiftsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.size12px;
   this.myShiftsScrollableList.HeaderFontName = ZTControlText.FontName.ArialMedium;
   this.myShiftsScrollableList.HeaderHexForeColor = null;
   this.myShiftsScrollableList.HexBackColor = "#C0-C0-C0";
   this.myShiftsScrollableList.HexBorderColor = "#A0-A0-A0";
   this.myShiftsScrollableList.Location = new System.Drawing.Point(3, 279);
   this.myShiftsScrollableList.Name = "myShiftsScrollableList";
   this.myShiftsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.EntireItem;
   this.myShiftsScrollableList.ShowHeader = false;
   this.myShiftsScrollableList.Size = new System.Drawing.Size(507, 352);
   this.myShiftsScrollableList.TabIndex = 12;
   this.myShiftsScrollableList.Transparent = true;
   this.myShiftsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.myShiftsScrollableList_ItemClicked);
   // 
   // HUTMyShiftsUI
   // 
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
   this.Controls.Add(this.myShiftsScrollableList);
   this.Controls.Add(this.rightArrowImage);
   this.Controls.Add(this.leftArrowImage);
   this.Controls.Add(this.lblDescription);
   this.Name = "HUTMyShiftsUI";
   this.Size = new System.Drawing.Size(513, 835);
   this.Controls.SetChildIndex(this.lblDescription, 0);
   this.Controls.SetChildIndex(this.headerCtrl, 0);
   this.Controls.SetChildIndex(this.lblWindowTitle, 0);
   this.Controls.SetChildIndex(this.leftArrowImage, 0);
   this.Controls.SetChildIndex(this.rightArrowImage, 0);
   this.Controls.SetChildIndex(this.myShiftsScrollableList, 0);
   this.headerCtrl.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  #endregion

  private ZTGraphicLib.Controls.ZTControlText lblDescription;
  private ZTGraphicLib.Controls.ZTControlText rightArrowImage;
  private ZTGraphicLib.Controls.ZTControlText leftArrowImage;
  private ZTScrollableList myShiftsScrollableList;
 }
}
