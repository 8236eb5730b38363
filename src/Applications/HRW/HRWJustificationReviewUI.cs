/*
 * Shows a read-only summary of a justification request held in a transaction object and submits it
 * when the user confirms. The constructor stores the transaction and recolors the caption labels,
 * Translate sets the fixed captions, and ProcessData fills the justification and type before
 * BuildReviewText fills up to five caption/value rows. Which rows appear and in what order comes
 * from the behaviour looked up for the request's TypeId. The same lookup decides where the header
 * button returns to. On confirm the request is sent with SendData.SendRequest, and the result
 * picks an error path or a success path that navigates according to the transaction's source
 * module.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;
using ZTConfiguration;
using CommonUtilities.Localization;
using CommonUtilities.ExtensionMethods;
using ZTUtilities.WebServiceHandling;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HRW
{
	public class HRWJustificationReviewUI : HRAppWindow
	{
		private System.ComponentModel.IContainer components = null;
		private ZTGraphicLib.Controls.ZTControlText btnConfirm;
		private ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel breadcrumbsPanel;
		private ZTGraphicLib.Controls.ZTControlText lblJustDesc;
		private ZTGraphicLib.Controls.ZTControlText lblJust;
		private ZTGraphicLib.Controls.ZTControlText lblTypeDesc;
		private ZTGraphicLib.Controls.ZTControlText lblType;
		private ZTGraphicLib.Controls.ZTControlText lblDesc1;
		private ZTGraphicLib.Controls.ZTControlText lblDesc2;
		private ZTGraphicLib.Controls.ZTControlText lblDesc3;
		private ZTGraphicLib.Controls.ZTControlText lblDesc4;
		private ZTGraphicLib.Controls.ZTControlText lblDesc5;
		private ZTGraphicLib.Controls.ZTControlText lblData5;
		private ZTGraphicLib.Controls.ZTControlText lblData4;
		private ZTGraphicLib.Controls.ZTControlText lblData3;
		private ZTGraphicLib.Controls.ZTControlText lblData2;
		private ZTGraphicLib.Controls.ZTControlText lblData1;
		private ZTGraphicLib.Controls.ZTControlText lblReasonDesc;
		private ZTGraphicLib.Controls.ZTControlText lblReason;
		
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
            this.btnConfirm = new ZTGraphicLib.Controls.ZTControlText();
            this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
            this.lblJustDesc = new ZTGraphicLib.Controls.ZTControlText();
            this.lblJust = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTypeDesc = new ZTGraphicLib.Controls.ZTControlText();
            this.lblType = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDesc1 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDesc2 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDesc3 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDesc4 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDesc5 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblData5 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblData4 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblData3 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblData2 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblData1 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblReasonDesc = new ZTGraphicLib.Controls.ZTControlText();
            this.lblReason = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerCtrl
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.Visible = true;
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AllowScrolling = false;
            this.btnConfirm.AutosizeHeightToText = false;
            this.btnConfirm.AutoSizeToImage = false;
            this.btnConfirm.AutosizeWidthToText = false;
            this.btnConfirm.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnConfirm.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.btnConfirm.HexBackColor = "#60-A9-17";
            this.btnConfirm.HexBorderColor = "#A0-A0-A0";
            this.btnConfirm.HexDisabledColor = "#A9-A9-A9";
            this.btnConfirm.HexForeColor = "#FF-FF-FF";
            this.btnConfirm.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.btnConfirm.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnConfirm.ImageFromPathFile = "";
            this.btnConfirm.ImageNullColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(57, 686);
            this.btnConfirm.Multiline = false;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(355, 72);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = null;
            this.btnConfirm.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnConfirm.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_36;
            this.btnConfirm.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.DEFAULT;
            this.btnConfirm.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnConfirm.TextImageSeparator = 0;
            this.btnConfirm.Transparent = false;
            this.btnConfirm.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // breadcrumbsPanel
            // 
            this.breadcrumbsPanel.AllowScrolling = false;
            this.breadcrumbsPanel.BackgroundImage = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.breadcrumbsPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
            this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
            this.breadcrumbsPanel.Location = new System.Drawing.Point(76, 384);
            this.breadcrumbsPanel.Name = "breadcrumbsPanel";
            this.breadcrumbsPanel.Size = new System.Drawing.Size(329, 32);
            this.breadcrumbsPanel.TabIndex = 13;
            this.breadcrumbsPanel.Transparent = true;
            // 
            // lblJustDesc
            // 
            this.lblJustDesc.AllowScrolling = false;
            this.lblJustDesc.AutosizeHeightToText = false;
            this.lblJustDesc.AutoSizeToImage = false;
            this.lblJustDesc.AutosizeWidthToText = false;
            this.lblJustDesc.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblJustDesc.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowImageAndText;
            this.lblJustDesc.HexBackColor = "#00-00-00";
            this.lblJustDesc.HexBorderColor = "#A0-A0-A0";
            this.lblJustDesc.HexDisabledColor = "#C0-C0-C0";
            this.lblJustDesc.HexForeColor = "#00-00-00";
            this.lblJustDesc.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblJustDesc.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblJustDesc.ImageFromPathFile = "";
            this.lblJustDesc.ImageNullColor = System.Drawing.Color.White;
            this.lblJustDesc.Location = new System.Drawing.Point(25, 112);
            this.lblJustDesc.Multiline = false;
            this.lblJustDesc.Name = "lblJustDesc";
            this.lblJustDesc.Size = new System.Drawing.Size(415, 33);
            this.lblJustDesc.TabIndex = 15;
            this.lblJustDesc.Text = "ztControlText1";
            this.lblJustDesc.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblJustDesc.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblJustDesc.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblJustDesc.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblJustDesc.TextImageSeparator = 0;
            this.lblJustDesc.Transparent = true;
            this.lblJustDesc.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblJust
            // 
            this.lblJust.AllowScrolling = false;
            this.lblJust.AutosizeHeightToText = false;
            this.lblJust.AutoSizeToImage = false;
            this.lblJust.AutosizeWidthToText = false;
            this.lblJust.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblJust.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowImageAndText;
            this.lblJust.HexBackColor = "#00-00-00";
            this.lblJust.HexBorderColor = "#A0-A0-A0";
            this.lblJust.HexDisabledColor = "#C0-C0-C0";
            this.lblJust.HexForeColor = "#69-69-69";
            this.lblJust.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblJust.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblJust.ImageFromPathFile = "";
            this.lblJust.ImageNullColor = System.Drawing.Color.White;
            this.lblJust.Location = new System.Drawing.Point(25, 151);
            this.lblJust.Multiline = false;
            this.lblJust.Name = "lblJust";
            this.lblJust.Size = new System.Drawing.Size(415, 33);
            this.lblJust.TabIndex = 16;
            this.lblJust.Text = "ztControlText2";
            this.lblJust.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblJust.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblJust.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblJust.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblJust.TextImageSeparator = 0;
            this.lblJust.Transparent = true;
            this.lblJust.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblTypeDesc
            // 
            this.lblTypeDesc.AllowScrolling = false;
            this.lblTypeDesc.AutosizeHeightToText = false;
            this.lblTypeDesc.AutoSizeToImage = false;
            this.lblTypeDesc.AutosizeWidthToText = false;
            this.lblTypeDesc.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTypeDesc.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblTypeDesc.HexBackColor = "#00-00-00";
            this.lblTypeDesc.HexBorderColor = "#A0-A0-A0";
            this.lblTypeDesc.HexDisabledColor = "#C0-C0-C0";
            this.lblTypeDesc.HexForeColor = "#69-69-69";
            this.lblTypeDesc.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblTypeDesc.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTypeDesc.ImageFromPathFile = "";
            this.lblTypeDesc.ImageNullColor = System.Drawing.Color.White;
            this.lblTypeDesc.Location = new System.Drawing.Point(37, 195);
            this.lblTypeDesc.Multiline = false;
            this.lblTypeDesc.Name = "lblTypeDesc";
            this.lblTypeDesc.Size = new System.Drawing.Size(110, 33);
            this.lblTypeDesc.TabIndex = 17;
            this.lblTypeDesc.Text = "ztControlText3";
            this.lblTypeDesc.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTypeDesc.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblTypeDesc.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblTypeDesc.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblTypeDesc.TextImageSeparator = 0;
            this.lblTypeDesc.Transparent = true;
            this.lblTypeDesc.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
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
            this.lblType.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblType.HexBackColor = "#00-00-00";
            this.lblType.HexBorderColor = "#A0-A0-A0";
            this.lblType.HexDisabledColor = "#C0-C0-C0";
            this.lblType.HexForeColor = "#69-69-69";
            this.lblType.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblType.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.ImageFromPathFile = "";
            this.lblType.ImageNullColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(147, 195);
            this.lblType.Multiline = false;
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(310, 33);
            this.lblType.TabIndex = 18;
            this.lblType.Text = "ztControlText4";
            this.lblType.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblType.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblType.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblType.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblType.TextImageSeparator = 0;
            this.lblType.Transparent = true;
            this.lblType.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblDesc1
            // 
            this.lblDesc1.AllowScrolling = false;
            this.lblDesc1.AutosizeHeightToText = false;
            this.lblDesc1.AutoSizeToImage = false;
            this.lblDesc1.AutosizeWidthToText = false;
            this.lblDesc1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDesc1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblDesc1.HexBackColor = "#00-00-00";
            this.lblDesc1.HexBorderColor = "#A0-A0-A0";
            this.lblDesc1.HexDisabledColor = "#C0-C0-C0";
            this.lblDesc1.HexForeColor = "#69-69-69";
            this.lblDesc1.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblDesc1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc1.ImageFromPathFile = "";
            this.lblDesc1.ImageNullColor = System.Drawing.Color.White;
            this.lblDesc1.Location = new System.Drawing.Point(37, 233);
            this.lblDesc1.Multiline = false;
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(110, 33);
            this.lblDesc1.TabIndex = 19;
            this.lblDesc1.Text = "ztControlText1";
            this.lblDesc1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblDesc1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblDesc1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDesc1.TextImageSeparator = 0;
            this.lblDesc1.Transparent = true;
            this.lblDesc1.Visible = false;
            this.lblDesc1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblDesc2
            // 
            this.lblDesc2.AllowScrolling = false;
            this.lblDesc2.AutosizeHeightToText = false;
            this.lblDesc2.AutoSizeToImage = false;
            this.lblDesc2.AutosizeWidthToText = false;
            this.lblDesc2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDesc2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblDesc2.HexBackColor = "#00-00-00";
            this.lblDesc2.HexBorderColor = "#A0-A0-A0";
            this.lblDesc2.HexDisabledColor = "#C0-C0-C0";
            this.lblDesc2.HexForeColor = "#69-69-69";
            this.lblDesc2.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblDesc2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc2.ImageFromPathFile = "";
            this.lblDesc2.ImageNullColor = System.Drawing.Color.White;
            this.lblDesc2.Location = new System.Drawing.Point(37, 271);
            this.lblDesc2.Multiline = false;
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(110, 33);
            this.lblDesc2.TabIndex = 20;
            this.lblDesc2.Text = "ztControlText1";
            this.lblDesc2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblDesc2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblDesc2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDesc2.TextImageSeparator = 0;
            this.lblDesc2.Transparent = true;
            this.lblDesc2.Visible = false;
            this.lblDesc2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblDesc3
            // 
            this.lblDesc3.AllowScrolling = false;
            this.lblDesc3.AutosizeHeightToText = false;
            this.lblDesc3.AutoSizeToImage = false;
            this.lblDesc3.AutosizeWidthToText = false;
            this.lblDesc3.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDesc3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblDesc3.HexBackColor = "#00-00-00";
            this.lblDesc3.HexBorderColor = "#A0-A0-A0";
            this.lblDesc3.HexDisabledColor = "#C0-C0-C0";
            this.lblDesc3.HexForeColor = "#69-69-69";
            this.lblDesc3.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblDesc3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc3.ImageFromPathFile = "";
            this.lblDesc3.ImageNullColor = System.Drawing.Color.White;
            this.lblDesc3.Location = new System.Drawing.Point(37, 309);
            this.lblDesc3.Multiline = false;
            this.lblDesc3.Name = "lblDesc3";
            this.lblDesc3.Size = new System.Drawing.Size(110, 33);
            this.lblDesc3.TabIndex = 21;
            this.lblDesc3.Text = "ztControlText1";
            this.lblDesc3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblDesc3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblDesc3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDesc3.TextImageSeparator = 0;
            this.lblDesc3.Transparent = true;
            this.lblDesc3.Visible = false;
            this.lblDesc3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblDesc4
            // 
            this.lblDesc4.AllowScrolling = false;
            this.lblDesc4.AutosizeHeightToText = false;
            this.lblDesc4.AutoSizeToImage = false;
            this.lblDesc4.AutosizeWidthToText = false;
            this.lblDesc4.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDesc4.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblDesc4.HexBackColor = "#00-00-00";
            this.lblDesc4.HexBorderColor = "#A0-A0-A0";
            this.lblDesc4.HexDisabledColor = "#C0-C0-C0";
            this.lblDesc4.HexForeColor = "#69-69-69";
            this.lblDesc4.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblDesc4.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc4.ImageFromPathFile = "";
            this.lblDesc4.ImageNullColor = System.Drawing.Color.White;
            this.lblDesc4.Location = new System.Drawing.Point(37, 347);
            this.lblDesc4.Multiline = false;
            this.lblDesc4.Name = "lblDesc4";
            this.lblDesc4.Size = new System.Drawing.Size(110, 33);
            this.lblDesc4.TabIndex = 22;
            this.lblDesc4.Text = "ztControlText1";
            this.lblDesc4.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc4.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblDesc4.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblDesc4.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDesc4.TextImageSeparator = 0;
            this.lblDesc4.Transparent = true;
            this.lblDesc4.Visible = false;
            this.lblDesc4.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblDesc5
            // 
            this.lblDesc5.AllowScrolling = false;
            this.lblDesc5.AutosizeHeightToText = false;
            this.lblDesc5.AutoSizeToImage = false;
            this.lblDesc5.AutosizeWidthToText = false;
            this.lblDesc5.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDesc5.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblDesc5.HexBackColor = "#00-00-00";
            this.lblDesc5.HexBorderColor = "#A0-A0-A0";
            this.lblDesc5.HexDisabledColor = "#C0-C0-C0";
            this.lblDesc5.HexForeColor = "#69-69-69";
            this.lblDesc5.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblDesc5.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc5.ImageFromPathFile = "";
            this.lblDesc5.ImageNullColor = System.Drawing.Color.White;
            this.lblDesc5.Location = new System.Drawing.Point(37, 451);
            this.lblDesc5.Multiline = false;
            this.lblDesc5.Name = "lblDesc5";
            this.lblDesc5.Size = new System.Drawing.Size(110, 33);
            this.lblDesc5.TabIndex = 23;
            this.lblDesc5.Text = "ztControlText1";
            this.lblDesc5.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDesc5.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblDesc5.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblDesc5.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDesc5.TextImageSeparator = 0;
            this.lblDesc5.Transparent = true;
            this.lblDesc5.Visible = false;
            this.lblDesc5.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblData5
            // 
            this.lblData5.AllowScrolling = false;
            this.lblData5.AutosizeHeightToText = false;
            this.lblData5.AutoSizeToImage = false;
            this.lblData5.AutosizeWidthToText = false;
            this.lblData5.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblData5.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblData5.HexBackColor = "#00-00-00";
            this.lblData5.HexBorderColor = "#A0-A0-A0";
            this.lblData5.HexDisabledColor = "#C0-C0-C0";
            this.lblData5.HexForeColor = "#69-69-69";
            this.lblData5.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblData5.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblData5.ImageFromPathFile = "";
            this.lblData5.ImageNullColor = System.Drawing.Color.White;
            this.lblData5.Location = new System.Drawing.Point(299, 451);
            this.lblData5.Multiline = false;
            this.lblData5.Name = "lblData5";
            this.lblData5.Size = new System.Drawing.Size(110, 33);
            this.lblData5.TabIndex = 28;
            this.lblData5.Text = "ztControlText1";
            this.lblData5.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblData5.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblData5.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblData5.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblData5.TextImageSeparator = 0;
            this.lblData5.Transparent = true;
            this.lblData5.Visible = false;
            this.lblData5.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblData4
            // 
            this.lblData4.AllowScrolling = false;
            this.lblData4.AutosizeHeightToText = false;
            this.lblData4.AutoSizeToImage = false;
            this.lblData4.AutosizeWidthToText = false;
            this.lblData4.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblData4.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblData4.HexBackColor = "#00-00-00";
            this.lblData4.HexBorderColor = "#A0-A0-A0";
            this.lblData4.HexDisabledColor = "#C0-C0-C0";
            this.lblData4.HexForeColor = "#69-69-69";
            this.lblData4.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblData4.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblData4.ImageFromPathFile = "";
            this.lblData4.ImageNullColor = System.Drawing.Color.White;
            this.lblData4.Location = new System.Drawing.Point(299, 347);
            this.lblData4.Multiline = false;
            this.lblData4.Name = "lblData4";
            this.lblData4.Size = new System.Drawing.Size(110, 33);
            this.lblData4.TabIndex = 27;
            this.lblData4.Text = "ztControlText1";
            this.lblData4.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblData4.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblData4.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblData4.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblData4.TextImageSeparator = 0;
            this.lblData4.Transparent = true;
            this.lblData4.Visible = false;
            this.lblData4.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblData3
            // 
            this.lblData3.AllowScrolling = false;
            this.lblData3.AutosizeHeightToText = false;
            this.lblData3.AutoSizeToImage = false;
            this.lblData3.AutosizeWidthToText = false;
            this.lblData3.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblData3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblData3.HexBackColor = "#00-00-00";
            this.lblData3.HexBorderColor = "#A0-A0-A0";
            this.lblData3.HexDisabledColor = "#C0-C0-C0";
            this.lblData3.HexForeColor = "#69-69-69";
            this.lblData3.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblData3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblData3.ImageFromPathFile = "";
            this.lblData3.ImageNullColor = System.Drawing.Color.White;
            this.lblData3.Location = new System.Drawing.Point(299, 309);
            this.lblData3.Multiline = false;
            this.lblData3.Name = "lblData3";
            this.lblData3.Size = new System.Drawing.Size(110, 33);
            this.lblData3.TabIndex = 26;
            this.lblData3.Text = "ztControlText1";
            this.lblData3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblData3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblData3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblData3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblData3.TextImageSeparator = 0;
            this.lblData3.Transparent = true;
            this.lblData3.Visible = false;
            this.lblData3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblData2
            // 
            this.lblData2.AllowScrolling = false;
            this.lblData2.AutosizeHeightToText = false;
            this.lblData2.AutoSizeToImage = false;
            this.lblData2.AutosizeWidthToText = false;
            this.lblData2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblData2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblData2.HexBackColor = "#00-00-00";
            this.lblData2.HexBorderColor = "#A0-A0-A0";
            this.lblData2.HexDisabledColor = "#C0-C0-C0";
            this.lblData2.HexForeColor = "#69-69-69";
            this.lblData2.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblData2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblData2.ImageFromPathFile = "";
            this.lblData2.ImageNullColor = System.Drawing.Color.White;
            this.lblData2.Location = new System.Drawing.Point(299, 271);
            this.lblData2.Multiline = false;
            this.lblData2.Name = "lblData2";
            this.lblData2.Size = new System.Drawing.Size(110, 33);
            this.lblData2.TabIndex = 25;
            this.lblData2.Text = "ztControlText1";
            this.lblData2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblData2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblData2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblData2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblData2.TextImageSeparator = 0;
            this.lblData2.Transparent = true;
            this.lblData2.Visible = false;
            this.lblData2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblData1
            // 
            this.lblData1.AllowScrolling = false;
            this.lblData1.AutosizeHeightToText = false;
            this.lblData1.AutoSizeToImage = false;
            this.lblData1.AutosizeWidthToText = false;
            this.lblData1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblData1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblData1.HexBackColor = "#00-00-00";
            this.lblData1.HexBorderColor = "#A0-A0-A0";
            this.lblData1.HexDisabledColor = "#C0-C0-C0";
            this.lblData1.HexForeColor = "#69-69-69";
            this.lblData1.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblData1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblData1.ImageFromPathFile = "";
            this.lblData1.ImageNullColor = System.Drawing.Color.White;
            this.lblData1.Location = new System.Drawing.Point(299, 233);
            this.lblData1.Multiline = false;
            this.lblData1.Name = "lblData1";
            this.lblData1.Size = new System.Drawing.Size(110, 33);
            this.lblData1.TabIndex = 24;
            this.lblData1.Text = "ztControlText1";
            this.lblData1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblData1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblData1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblData1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblData1.TextImageSeparator = 0;
            this.lblData1.Transparent = true;
            this.lblData1.Visible = false;
            this.lblData1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblReasonDesc
            // 
            this.lblReasonDesc.AllowScrolling = false;
            this.lblReasonDesc.AutosizeHeightToText = false;
            this.lblReasonDesc.AutoSizeToImage = false;
            this.lblReasonDesc.AutosizeWidthToText = false;
            this.lblReasonDesc.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblReasonDesc.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblReasonDesc.HexBackColor = "#00-00-00";
            this.lblReasonDesc.HexBorderColor = "#A0-A0-A0";
            this.lblReasonDesc.HexDisabledColor = "#C0-C0-C0";
            this.lblReasonDesc.HexForeColor = "#69-69-69";
            this.lblReasonDesc.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblReasonDesc.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblReasonDesc.ImageFromPathFile = "";
            this.lblReasonDesc.ImageNullColor = System.Drawing.Color.White;
            this.lblReasonDesc.Location = new System.Drawing.Point(25, 559);
            this.lblReasonDesc.Multiline = false;
            this.lblReasonDesc.Name = "lblReasonDesc";
            this.lblReasonDesc.Size = new System.Drawing.Size(110, 33);
            this.lblReasonDesc.TabIndex = 29;
            this.lblReasonDesc.Text = "ztControlText1";
            this.lblReasonDesc.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblReasonDesc.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_20;
            this.lblReasonDesc.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblReasonDesc.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblReasonDesc.TextImageSeparator = 0;
            this.lblReasonDesc.Transparent = true;
            this.lblReasonDesc.Visible = false;
            this.lblReasonDesc.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInOneRow;
            // 
            // lblReason
            // 
            this.lblReason.AllowScrolling = false;
            this.lblReason.AutosizeHeightToText = false;
            this.lblReason.AutoSizeToImage = false;
            this.lblReason.AutosizeWidthToText = false;
            this.lblReason.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblReason.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ShowText;
            this.lblReason.HexBackColor = "#00-00-00";
            this.lblReason.HexBorderColor = "#A0-A0-A0";
            this.lblReason.HexDisabledColor = "#C0-C0-C0";
            this.lblReason.HexForeColor = "#69-69-69";
            this.lblReason.Image = default(ZTGraphicLib.GraphicsObjects.ZTStoredImage);
            this.lblReason.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblReason.ImageFromPathFile = "";
            this.lblReason.ImageNullColor = System.Drawing.Color.White;
            this.lblReason.Location = new System.Drawing.Point(25, 595);
            this.lblReason.Multiline = true;
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(430, 85);
            this.lblReason.TabIndex = 30;
            this.lblReason.Text = "ztControlText1";
            this.lblReason.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblReason.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD_18;
            this.lblReason.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL;
            this.lblReason.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblReason.TextImageSeparator = 0;
            this.lblReason.Transparent = true;
            this.lblReason.Visible = false;
            this.lblReason.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ShowInMultipleRows;
            // 
            // HRWJustificationReviewUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblReasonDesc);
            this.Controls.Add(this.lblData5);
            this.Controls.Add(this.lblData4);
            this.Controls.Add(this.lblData3);
            this.Controls.Add(this.lblData2);
            this.Controls.Add(this.lblData1);
            this.Controls.Add(this.lblDesc5);
            this.Controls.Add(this.lblDesc4);
            this.Controls.Add(this.lblDesc3);
            this.Controls.Add(this.lblDesc2);
            this.Controls.Add(this.lblDesc1);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblTypeDesc);
            this.Controls.Add(this.lblJust);
            this.Controls.Add(this.lblJustDesc);
            this.Controls.Add(this.breadcrumbsPanel);
            this.Controls.Add(this.btnConfirm);
            this.Name = "HRWJustificationReviewUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnConfirm, 0);
            this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
            this.Controls.SetChildIndex(this.lblJustDesc, 0);
            this.Controls.SetChildIndex(this.lblJust, 0);
            this.Controls.SetChildIndex(this.lblTypeDesc, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.lblDesc1, 0);
            this.Controls.SetChildIndex(this.lblDesc2, 0);
            this.Controls.SetChildIndex(this.lblDesc3, 0);
            this.Controls.SetChildIndex(this.lblDesc4, 0);
            this.Controls.SetChildIndex(this.lblDesc5, 0);
            this.Controls.SetChildIndex(this.lblData1, 0);
            this.Controls.SetChildIndex(this.lblData2, 0);
            this.Controls.SetChildIndex(this.lblData3, 0);
            this.Controls.SetChildIndex(this.lblData4, 0);
            this.Controls.SetChildIndex(this.lblData5, 0);
            this.Controls.SetChildIndex(this.lblReasonDesc, 0);
            this.Controls.SetChildIndex(this.lblReason, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the controls only and leaves transaction null, so ProcessData, BuildReviewText
		/// and the click handlers work only on an instance made with the four-argument constructor.
		/// </summary>
		public HRWJustificationReviewUI()
		{
			InitializeComponent();
		}

		#region UI Event Handling

		public HRWJustificationReviewUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, HRWTransaction transaction)
			: base(language, user, appData)
		{
			InitializeComponent();
			btnHeaderSx.Visible = true;
			this.btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImageBack;
			this.btnHeaderSx.Click += new EventHandler(btnHeaderSx_Click);
			this.transaction = transaction;

			// Only the caption labels take the configured color, replacing the designer's color;
			// the value labels and lblReason keep the gray set in InitializeComponent.
			lblJustDesc.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblTypeDesc.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblDesc1.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblDesc2.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblDesc3.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblDesc4.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblDesc5.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
			lblReasonDesc.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.LBL_app_in_desktop);
		}

		/// <summary>
		/// Shared by every method below. It carries the data entry, the selected justification and
		/// anomaly, and the source module from window to window through RequestNewHRAppWindow.
		/// </summary>
		private HRWTransaction transaction;

		#endregion

		#region Private Methods

		public override void Translate()
		{
			base.Translate();

			btnConfirm.Text = GetApplicationStringLocalized("buttonConfirm", "Confirm");
			lblWindowTitle.Text = GetApplicationStringLocalized("justificationReview", "Review");
			lblJustDesc.Text = GetApplicationStringLocalized("selectedJustification", "Selected justification");
			lblTypeDesc.Text = GetApplicationStringLocalized("justificationType", "Type");
			lblReasonDesc.Text = GetApplicationStringLocalized("reason", "Reason");
		}

		public override bool ProcessData()
		{
			// StopWait sits in the finally block, so the wait indicator is cleared even if reading
			// the transaction throws.
			StartWait(false);
			try
			{
				breadcrumbsPanel.ShowBreadcrumbs(6, 6);

				lblJust.Text = transaction.SelectedJustification.Description;
				// The type id serves both as the localization key and as the fallback, so a type
				// with no translation shows its raw id.
				lblType.Text = GetApplicationStringLocalized(transaction.DataEntry.TypeId.ToString(), transaction.DataEntry.TypeId.ToString());

				BuildReviewText();

				return true;
			}
			finally
			{
				StopWait();
			}
		}

		private void BuildReviewText()
		{
			// Rows are packed. index grows only for fields the behaviour enables, so disabled
			// fields leave no gap. Example: DateStart = 2, TimeStart = 1, Qty = 2 and the rest 0
			// gives row 1 "Day" plus the date, row 2 "From" plus the time, and row 3 "Event
			// quantity" plus the quantity, while rows 4 and 5 stay hidden. Five fields can each
			// take one row, so index never exceeds 5.
			RequestWindowBehaviour behaviour = HRWRequestTypes.GetBehaviourByRequestType(transaction.DataEntry.TypeId);

			int index = 0;

			if (behaviour.DateStart > 0)
			{
				index++;
				// A caption is set only for the listed values. With another positive value the row
				// still counts and its value label is shown, but its caption label is never
				// fetched and stays hidden.
				if (behaviour.DateStart == 1)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("dateFrom", "Effective date");
				if (behaviour.DateStart == 2)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("day", "Day");

				((ZTControlText)GetLabelByTypeIndex(true, index)).Text = transaction.DataEntry.DateStart.GetLocalizedDateTime();
			}
			if (behaviour.DateEnd > 0)
			{
				index++;
				if (behaviour.DateEnd == 1)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("dateTo", "End date");

				((ZTControlText)GetLabelByTypeIndex(true, index)).Text = transaction.DataEntry.DateEnd.GetLocalizedDateTime();
			}
			if (behaviour.TimeStart > 0)
			{
				index++;
				if (behaviour.TimeStart == 1)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("hoursFrom", "From");
				if (behaviour.TimeStart == 2)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("schedule", "Schedule");

				((ZTControlText)GetLabelByTypeIndex(true, index)).Text = CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(transaction.DataEntry.TimeStart, Localize.GetLocalizedFormat(CommonUtilities.Localization.DateTimeFormat.TIME));
			}
			if (behaviour.TimeEnd > 0)
			{
				index++;
				if (behaviour.TimeEnd == 1)
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("hoursTo", "To");

				((ZTControlText)GetLabelByTypeIndex(true, index)).Text = CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(transaction.DataEntry.TimeEnd, Localize.GetLocalizedFormat(CommonUtilities.Localization.DateTimeFormat.TIME));
			}
			// For a Qty value other than 1 or 2, index still advances but neither label is
			// fetched, so that row stays empty and later rows shift down by one.
			if (behaviour.Qty > 0)
			{
				index++;
				if (behaviour.Qty == 1)
				{
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("qtyHours", "Hours quantity");
					((ZTControlText)GetLabelByTypeIndex(true, index)).Text = CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(transaction.DataEntry.HoursQuantity, Localize.GetLocalizedFormat(CommonUtilities.Localization.DateTimeFormat.TIME));
				}
				if (behaviour.Qty == 2)
				{
					((ZTControlText)GetLabelByTypeIndex(false, index)).Text = GetApplicationStringLocalized("qtyEvent", "Event quantity");
					((ZTControlText)GetLabelByTypeIndex(true, index)).Text = transaction.DataEntry.Quantity.ToString();
				}
			}
			// The reason pair sits in its own fixed area below the numbered rows and is shown only
			// when the behaviour allows a reason and the text differs from String.Empty.
			if (behaviour.Reason > 0 && transaction.DataEntry.Reason != String.Empty)
			{
				lblReasonDesc.Visible = true;
				lblReason.Visible = true;
				lblReason.Text = transaction.DataEntry.Reason;
			}
		}

		/// <summary>
		/// Maps rows 1 to 5 onto the caption (isDataLabel false) or value (isDataLabel true) label
		/// of that row. Fetching a label is what makes it visible, which is why rows that
		/// BuildReviewText never touches stay hidden as the designer left them.
		/// </summary>
		private ZTControlText GetLabelByTypeIndex(bool isDataLabel, int index)
		{
			ZTControlText returnCtrl;

			switch (index)
			{
				case 1: returnCtrl = isDataLabel ? lblData1 : lblDesc1;
					break;
				case 2: returnCtrl = isDataLabel ? lblData2 : lblDesc2;
					break;
				case 3: returnCtrl = isDataLabel ? lblData3 : lblDesc3;
					break;
				case 4: returnCtrl = isDataLabel ? lblData4 : lblDesc4;
					break;
				case 5: returnCtrl = isDataLabel ? lblData5 : lblDesc5;
					break;
				default: returnCtrl = null;
					break;
			}

			returnCtrl.Visible = true;

			return returnCtrl;
		}

		private void btnHeaderDx2_Click(object sender, EventArgs e)
		{
			// Uses the same behaviour lookup as BuildReviewText: request types that use a reason
			// go back to the reason window, and all others go to the data window, passing the same
			// transaction along.
			RequestWindowBehaviour behaviour = HRWRequestTypes.GetBehaviourByRequestType(transaction.DataEntry.TypeId);

			if (behaviour.Reason > 0)
				RequestNewHRAppWindow(typeof(HRWJustificationReasonUI), _language, new object[] { transaction });
			else
				RequestNewHRAppWindow(typeof(HRWJustificationDataUI), _language, new object[] { transaction });
		}

		private void btnHeaderSx_Click(object sender, EventArgs e)
		{
			RequestNewMainMenuWindow();
		}

		private void btnConfirm_Click(object sender, EventArgs e)
		{
			StartWait(true);
			try
			{
				// When no anomaly is selected, String.Empty is sent as the anomaly id.
				ZTWBSResponse<object> result = SendData.SendRequest(loggedUser.LoginData, transaction.SelectedJustification.IdJustification, transaction.SelectedJustification.IdType, transaction.DataEntry, transaction.SelectedAnomaly == null ? String.Empty : transaction.SelectedAnomaly.IdAnomaly);

				if (result.Status != StatusValues.Success)
				{
					bool showHomeMenu;
					// When the error box asks for the home menu, the handler stops here and
					// navigates nowhere else.
					ShowMsgBoxErrorWBS(result.FormattedErrorMessage, out showHomeMenu);
					if (showHomeMenu)
						return;

					// Only these two error codes send the user to the reason window with the
					// unchanged transaction; any other failure leaves this window open.
					if (result.ErrorCode == 747 || result.ErrorCode == 847)
					{
						RequestNewHRAppWindow(typeof(HRWJustificationReasonUI), _language, new object[] { transaction });
					}

					return;
				}

				bool result2;
				ShowMsgBoxInfo(GetApplicationStringLocalized("requestSent", "The request was successfully sent!"), out result2);
				// When result2 is false, the next window depends on where the request started. Any
				// module other than CALENDAR or PRESENCES gets no navigation and stays here.
				if (result2)
					return;

				if (transaction.SourceModule == GenericModuleID.CALENDAR)
					RequestNewHRAppWindow(typeof(HRWCalendarUI), _language);
				else if (transaction.SourceModule == GenericModuleID.PRESENCES)
					RequestNewHRAppWindow(typeof(HRWMonthlyCardUI), _language);
			}
			finally
			{
				// Runs on every exit, including the early returns above, so the wait started at
				// the top is always stopped.
				StopWait();
			}
		}

		#endregion
	}

}
