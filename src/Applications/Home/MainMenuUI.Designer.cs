using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeTia.Applications.Home
{
	public partial class MainMenuUI : IxmeTia.HostApplication.HRAppWindow, CommonUtilities.Localization.ILocalizableWindow
	{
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

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.darkPanel = new ZTGraphicLib.Controls.ZTControl();
            this.btnMenu1 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu2 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu3 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu4 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu5 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu6 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu7 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu8 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu9 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu10 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu11 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu12 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu13 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu14 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu15 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu16 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu17 = new IxmeTia.Applications.Home.MainMenuButton();
            this.btnMenu18 = new IxmeTia.Applications.Home.MainMenuButton();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_7;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // darkPanel
            // 
            this.darkPanel.AllowScrolling = false;
            this.darkPanel.AutoSizeToImage = false;
            this.darkPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.darkPanel.HexBackColor = "#34-34-34";
            this.darkPanel.HexBorderColor = "#A0-A0-A0";
            this.darkPanel.HexDisabledColor = "#A9-A9-A9";
            this.darkPanel.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.darkPanel.ImageFromPathFile = "";
            this.darkPanel.ImageNullColor = System.Drawing.Color.White;
            this.darkPanel.Location = new System.Drawing.Point(3, 143);
            this.darkPanel.Name = "darkPanel";
            this.darkPanel.Size = new System.Drawing.Size(558, 570);
            this.darkPanel.TabIndex = 16;
            this.darkPanel.Transparent = false;
            this.darkPanel.Visible = false;
            // 
            // btnMenu1
            // 
            this.btnMenu1.AllowScrolling = false;
            this.btnMenu1.AutosizeHeightToText = false;
            this.btnMenu1.AutoSizeToImage = false;
            this.btnMenu1.AutosizeWidthToText = false;
            this.btnMenu1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu1.HexBackColor = "#00-B8-BF";
            this.btnMenu1.HexBorderColor = "#A0-A0-A0";
            this.btnMenu1.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu1.HexForeColor = "#F3-F3-F3";
            this.btnMenu1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu1.ImageFromPathFile = "";
            this.btnMenu1.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu1.Location = new System.Drawing.Point(80, 319);
            this.btnMenu1.Multiline = true;
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new System.Drawing.Size(139, 106);
            this.btnMenu1.TabIndex = 17;
            this.btnMenu1.Text = null;
            this.btnMenu1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu1.TextImageSeparator = 0;
            this.btnMenu1.Transparent = false;
            this.btnMenu1.Visible = false;
            this.btnMenu1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu2
            // 
            this.btnMenu2.AllowScrolling = false;
            this.btnMenu2.AutosizeHeightToText = false;
            this.btnMenu2.AutoSizeToImage = false;
            this.btnMenu2.AutosizeWidthToText = false;
            this.btnMenu2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu2.HexBackColor = "#00-B8-BF";
            this.btnMenu2.HexBorderColor = "#A0-A0-A0";
            this.btnMenu2.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu2.HexForeColor = "#F3-F3-F3";
            this.btnMenu2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu2.ImageFromPathFile = "";
            this.btnMenu2.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu2.Location = new System.Drawing.Point(80, 319);
            this.btnMenu2.Multiline = true;
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(139, 106);
            this.btnMenu2.TabIndex = 17;
            this.btnMenu2.Text = null;
            this.btnMenu2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu2.TextImageSeparator = 0;
            this.btnMenu2.Transparent = false;
            this.btnMenu2.Visible = false;
            this.btnMenu2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu3
            // 
            this.btnMenu3.AllowScrolling = false;
            this.btnMenu3.AutosizeHeightToText = false;
            this.btnMenu3.AutoSizeToImage = false;
            this.btnMenu3.AutosizeWidthToText = false;
            this.btnMenu3.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu3.HexBackColor = "#00-B8-BF";
            this.btnMenu3.HexBorderColor = "#A0-A0-A0";
            this.btnMenu3.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu3.HexForeColor = "#F3-F3-F3";
            this.btnMenu3.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu3.ImageFromPathFile = "";
            this.btnMenu3.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu3.Location = new System.Drawing.Point(80, 319);
            this.btnMenu3.Multiline = true;
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Size = new System.Drawing.Size(139, 106);
            this.btnMenu3.TabIndex = 17;
            this.btnMenu3.Text = null;
            this.btnMenu3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu3.TextImageSeparator = 0;
            this.btnMenu3.Transparent = false;
            this.btnMenu3.Visible = false;
            this.btnMenu3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu4
            // 
            this.btnMenu4.AllowScrolling = false;
            this.btnMenu4.AutosizeHeightToText = false;
            this.btnMenu4.AutoSizeToImage = false;
            this.btnMenu4.AutosizeWidthToText = false;
            this.btnMenu4.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu4.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu4.HexBackColor = "#00-B8-BF";
            this.btnMenu4.HexBorderColor = "#A0-A0-A0";
            this.btnMenu4.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu4.HexForeColor = "#F3-F3-F3";
            this.btnMenu4.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu4.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu4.ImageFromPathFile = "";
            this.btnMenu4.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu4.Location = new System.Drawing.Point(80, 319);
            this.btnMenu4.Multiline = true;
            this.btnMenu4.Name = "btnMenu4";
            this.btnMenu4.Size = new System.Drawing.Size(139, 106);
            this.btnMenu4.TabIndex = 17;
            this.btnMenu4.Text = null;
            this.btnMenu4.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu4.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu4.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu4.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu4.TextImageSeparator = 0;
            this.btnMenu4.Transparent = false;
            this.btnMenu4.Visible = false;
            this.btnMenu4.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu5
            // 
            this.btnMenu5.AllowScrolling = false;
            this.btnMenu5.AutosizeHeightToText = false;
            this.btnMenu5.AutoSizeToImage = false;
            this.btnMenu5.AutosizeWidthToText = false;
            this.btnMenu5.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu5.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu5.HexBackColor = "#00-B8-BF";
            this.btnMenu5.HexBorderColor = "#A0-A0-A0";
            this.btnMenu5.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu5.HexForeColor = "#F3-F3-F3";
            this.btnMenu5.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu5.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu5.ImageFromPathFile = "";
            this.btnMenu5.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu5.Location = new System.Drawing.Point(80, 319);
            this.btnMenu5.Multiline = true;
            this.btnMenu5.Name = "btnMenu5";
            this.btnMenu5.Size = new System.Drawing.Size(139, 106);
            this.btnMenu5.TabIndex = 17;
            this.btnMenu5.Text = null;
            this.btnMenu5.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu5.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu5.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu5.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu5.TextImageSeparator = 0;
            this.btnMenu5.Transparent = false;
            this.btnMenu5.Visible = false;
            this.btnMenu5.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu6
            // 
            this.btnMenu6.AllowScrolling = false;
            this.btnMenu6.AutosizeHeightToText = false;
            this.btnMenu6.AutoSizeToImage = false;
            this.btnMenu6.AutosizeWidthToText = false;
            this.btnMenu6.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu6.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu6.HexBackColor = "#00-B8-BF";
            this.btnMenu6.HexBorderColor = "#A0-A0-A0";
            this.btnMenu6.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu6.HexForeColor = "#F3-F3-F3";
            this.btnMenu6.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu6.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu6.ImageFromPathFile = "";
            this.btnMenu6.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu6.Location = new System.Drawing.Point(80, 319);
            this.btnMenu6.Multiline = true;
            this.btnMenu6.Name = "btnMenu6";
            this.btnMenu6.Size = new System.Drawing.Size(139, 106);
            this.btnMenu6.TabIndex = 17;
            this.btnMenu6.Text = null;
            this.btnMenu6.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu6.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu6.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu6.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu6.TextImageSeparator = 0;
            this.btnMenu6.Transparent = false;
            this.btnMenu6.Visible = false;
            this.btnMenu6.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu7
            // 
            this.btnMenu7.AllowScrolling = false;
            this.btnMenu7.AutosizeHeightToText = false;
            this.btnMenu7.AutoSizeToImage = false;
            this.btnMenu7.AutosizeWidthToText = false;
            this.btnMenu7.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu7.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu7.HexBackColor = "#00-B8-BF";
            this.btnMenu7.HexBorderColor = "#A0-A0-A0";
            this.btnMenu7.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu7.HexForeColor = "#F3-F3-F3";
            this.btnMenu7.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu7.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu7.ImageFromPathFile = "";
            this.btnMenu7.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu7.Location = new System.Drawing.Point(80, 319);
            this.btnMenu7.Multiline = true;
            this.btnMenu7.Name = "btnMenu7";
            this.btnMenu7.Size = new System.Drawing.Size(139, 106);
            this.btnMenu7.TabIndex = 17;
            this.btnMenu7.Text = null;
            this.btnMenu7.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu7.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu7.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu7.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu7.TextImageSeparator = 0;
            this.btnMenu7.Transparent = false;
            this.btnMenu7.Visible = false;
            this.btnMenu7.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu8
            // 
            this.btnMenu8.AllowScrolling = false;
            this.btnMenu8.AutosizeHeightToText = false;
            this.btnMenu8.AutoSizeToImage = false;
            this.btnMenu8.AutosizeWidthToText = false;
            this.btnMenu8.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu8.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu8.HexBackColor = "#00-B8-BF";
            this.btnMenu8.HexBorderColor = "#A0-A0-A0";
            this.btnMenu8.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu8.HexForeColor = "#F3-F3-F3";
            this.btnMenu8.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu8.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu8.ImageFromPathFile = "";
            this.btnMenu8.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu8.Location = new System.Drawing.Point(80, 319);
            this.btnMenu8.Multiline = true;
            this.btnMenu8.Name = "btnMenu8";
            this.btnMenu8.Size = new System.Drawing.Size(139, 106);
            this.btnMenu8.TabIndex = 17;
            this.btnMenu8.Text = null;
            this.btnMenu8.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu8.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu8.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu8.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu8.TextImageSeparator = 0;
            this.btnMenu8.Transparent = false;
            this.btnMenu8.Visible = false;
            this.btnMenu8.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu9
            // 
            this.btnMenu9.AllowScrolling = false;
            this.btnMenu9.AutosizeHeightToText = false;
            this.btnMenu9.AutoSizeToImage = false;
            this.btnMenu9.AutosizeWidthToText = false;
            this.btnMenu9.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu9.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu9.HexBackColor = "#00-B8-BF";
            this.btnMenu9.HexBorderColor = "#A0-A0-A0";
            this.btnMenu9.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu9.HexForeColor = "#F3-F3-F3";
            this.btnMenu9.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu9.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu9.ImageFromPathFile = "";
            this.btnMenu9.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu9.Location = new System.Drawing.Point(80, 319);
            this.btnMenu9.Multiline = true;
            this.btnMenu9.Name = "btnMenu9";
            this.btnMenu9.Size = new System.Drawing.Size(139, 106);
            this.btnMenu9.TabIndex = 17;
            this.btnMenu9.Text = null;
            this.btnMenu9.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu9.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu9.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu9.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu9.TextImageSeparator = 0;
            this.btnMenu9.Transparent = false;
            this.btnMenu9.Visible = false;
            this.btnMenu9.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu10
            // 
            this.btnMenu10.AllowScrolling = false;
            this.btnMenu10.AutosizeHeightToText = false;
            this.btnMenu10.AutoSizeToImage = false;
            this.btnMenu10.AutosizeWidthToText = false;
            this.btnMenu10.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu10.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu10.HexBackColor = "#00-B8-BF";
            this.btnMenu10.HexBorderColor = "#A0-A0-A0";
            this.btnMenu10.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu10.HexForeColor = "#F3-F3-F3";
            this.btnMenu10.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu10.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu10.ImageFromPathFile = "";
            this.btnMenu10.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu10.Location = new System.Drawing.Point(80, 319);
            this.btnMenu10.Multiline = true;
            this.btnMenu10.Name = "btnMenu10";
            this.btnMenu10.Size = new System.Drawing.Size(139, 106);
            this.btnMenu10.TabIndex = 17;
            this.btnMenu10.Text = null;
            this.btnMenu10.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu10.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu10.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu10.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu10.TextImageSeparator = 0;
            this.btnMenu10.Transparent = false;
            this.btnMenu10.Visible = false;
            this.btnMenu10.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu11
            // 
            this.btnMenu11.AllowScrolling = false;
            this.btnMenu11.AutosizeHeightToText = false;
            this.btnMenu11.AutoSizeToImage = false;
            this.btnMenu11.AutosizeWidthToText = false;
            this.btnMenu11.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu11.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu11.HexBackColor = "#00-B8-BF";
            this.btnMenu11.HexBorderColor = "#A0-A0-A0";
            this.btnMenu11.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu11.HexForeColor = "#F3-F3-F3";
            this.btnMenu11.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu11.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu11.ImageFromPathFile = "";
            this.btnMenu11.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu11.Location = new System.Drawing.Point(80, 319);
            this.btnMenu11.Multiline = true;
            this.btnMenu11.Name = "btnMenu11";
            this.btnMenu11.Size = new System.Drawing.Size(139, 106);
            this.btnMenu11.TabIndex = 17;
            this.btnMenu11.Text = null;
            this.btnMenu11.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu11.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu11.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu11.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu11.TextImageSeparator = 0;
            this.btnMenu11.Transparent = false;
            this.btnMenu11.Visible = false;
            this.btnMenu11.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu12
            // 
            this.btnMenu12.AllowScrolling = false;
            this.btnMenu12.AutosizeHeightToText = false;
            this.btnMenu12.AutoSizeToImage = false;
            this.btnMenu12.AutosizeWidthToText = false;
            this.btnMenu12.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu12.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu12.HexBackColor = "#00-B8-BF";
            this.btnMenu12.HexBorderColor = "#A0-A0-A0";
            this.btnMenu12.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu12.HexForeColor = "#F3-F3-F3";
            this.btnMenu12.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu12.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu12.ImageFromPathFile = "";
            this.btnMenu12.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu12.Location = new System.Drawing.Point(80, 319);
            this.btnMenu12.Multiline = true;
            this.btnMenu12.Name = "btnMenu12";
            this.btnMenu12.Size = new System.Drawing.Size(139, 106);
            this.btnMenu12.TabIndex = 17;
            this.btnMenu12.Text = null;
            this.btnMenu12.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu12.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu12.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu12.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu12.TextImageSeparator = 0;
            this.btnMenu12.Transparent = false;
            this.btnMenu12.Visible = false;
            this.btnMenu12.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu13
            // 
            this.btnMenu13.AllowScrolling = false;
            this.btnMenu13.AutosizeHeightToText = false;
            this.btnMenu13.AutoSizeToImage = false;
            this.btnMenu13.AutosizeWidthToText = false;
            this.btnMenu13.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu13.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu13.HexBackColor = "#00-B8-BF";
            this.btnMenu13.HexBorderColor = "#A0-A0-A0";
            this.btnMenu13.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu13.HexForeColor = "#F3-F3-F3";
            this.btnMenu13.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu13.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu13.ImageFromPathFile = "";
            this.btnMenu13.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu13.Location = new System.Drawing.Point(80, 319);
            this.btnMenu13.Multiline = true;
            this.btnMenu13.Name = "btnMenu13";
            this.btnMenu13.Size = new System.Drawing.Size(139, 106);
            this.btnMenu13.TabIndex = 17;
            this.btnMenu13.Text = null;
            this.btnMenu13.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu13.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu13.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu13.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu13.TextImageSeparator = 0;
            this.btnMenu13.Transparent = false;
            this.btnMenu13.Visible = false;
            this.btnMenu13.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu14
            // 
            this.btnMenu14.AllowScrolling = false;
            this.btnMenu14.AutosizeHeightToText = false;
            this.btnMenu14.AutoSizeToImage = false;
            this.btnMenu14.AutosizeWidthToText = false;
            this.btnMenu14.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu14.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu14.HexBackColor = "#00-B8-BF";
            this.btnMenu14.HexBorderColor = "#A0-A0-A0";
            this.btnMenu14.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu14.HexForeColor = "#F3-F3-F3";
            this.btnMenu14.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu14.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu14.ImageFromPathFile = "";
            this.btnMenu14.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu14.Location = new System.Drawing.Point(80, 319);
            this.btnMenu14.Multiline = true;
            this.btnMenu14.Name = "btnMenu14";
            this.btnMenu14.Size = new System.Drawing.Size(139, 106);
            this.btnMenu14.TabIndex = 17;
            this.btnMenu14.Text = null;
            this.btnMenu14.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu14.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu14.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu14.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu14.TextImageSeparator = 0;
            this.btnMenu14.Transparent = false;
            this.btnMenu14.Visible = false;
            this.btnMenu14.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu15
            // 
            this.btnMenu15.AllowScrolling = false;
            this.btnMenu15.AutosizeHeightToText = false;
            this.btnMenu15.AutoSizeToImage = false;
            this.btnMenu15.AutosizeWidthToText = false;
            this.btnMenu15.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu15.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu15.HexBackColor = "#00-B8-BF";
            this.btnMenu15.HexBorderColor = "#A0-A0-A0";
            this.btnMenu15.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu15.HexForeColor = "#F3-F3-F3";
            this.btnMenu15.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu15.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu15.ImageFromPathFile = "";
            this.btnMenu15.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu15.Location = new System.Drawing.Point(80, 319);
            this.btnMenu15.Multiline = true;
            this.btnMenu15.Name = "btnMenu15";
            this.btnMenu15.Size = new System.Drawing.Size(139, 106);
            this.btnMenu15.TabIndex = 17;
            this.btnMenu15.Text = null;
            this.btnMenu15.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu15.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu15.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu15.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu15.TextImageSeparator = 0;
            this.btnMenu15.Transparent = false;
            this.btnMenu15.Visible = false;
            this.btnMenu15.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu16
            // 
            this.btnMenu16.AllowScrolling = false;
            this.btnMenu16.AutosizeHeightToText = false;
            this.btnMenu16.AutoSizeToImage = false;
            this.btnMenu16.AutosizeWidthToText = false;
            this.btnMenu16.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu16.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu16.HexBackColor = "#00-B8-BF";
            this.btnMenu16.HexBorderColor = "#A0-A0-A0";
            this.btnMenu16.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu16.HexForeColor = "#F3-F3-F3";
            this.btnMenu16.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu16.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu16.ImageFromPathFile = "";
            this.btnMenu16.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu16.Location = new System.Drawing.Point(243, 319);
            this.btnMenu16.Multiline = true;
            this.btnMenu16.Name = "btnMenu16";
            this.btnMenu16.Size = new System.Drawing.Size(139, 106);
            this.btnMenu16.TabIndex = 18;
            this.btnMenu16.Text = null;
            this.btnMenu16.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu16.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu16.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu16.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu16.TextImageSeparator = 0;
            this.btnMenu16.Transparent = false;
            this.btnMenu16.Visible = false;
            this.btnMenu16.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu17
            // 
            this.btnMenu17.AllowScrolling = false;
            this.btnMenu17.AutosizeHeightToText = false;
            this.btnMenu17.AutoSizeToImage = false;
            this.btnMenu17.AutosizeWidthToText = false;
            this.btnMenu17.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu17.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu17.HexBackColor = "#00-B8-BF";
            this.btnMenu17.HexBorderColor = "#A0-A0-A0";
            this.btnMenu17.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu17.HexForeColor = "#F3-F3-F3";
            this.btnMenu17.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu17.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu17.ImageFromPathFile = "";
            this.btnMenu17.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu17.Location = new System.Drawing.Point(243, 319);
            this.btnMenu17.Multiline = true;
            this.btnMenu17.Name = "btnMenu17";
            this.btnMenu17.Size = new System.Drawing.Size(139, 106);
            this.btnMenu17.TabIndex = 19;
            this.btnMenu17.Text = null;
            this.btnMenu17.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu17.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu17.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu17.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu17.TextImageSeparator = 0;
            this.btnMenu17.Transparent = false;
            this.btnMenu17.Visible = false;
            this.btnMenu17.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnMenu18
            // 
            this.btnMenu18.AllowScrolling = false;
            this.btnMenu18.AutosizeHeightToText = false;
            this.btnMenu18.AutoSizeToImage = false;
            this.btnMenu18.AutosizeWidthToText = false;
            this.btnMenu18.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMenu18.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnMenu18.HexBackColor = "#00-B8-BF";
            this.btnMenu18.HexBorderColor = "#A0-A0-A0";
            this.btnMenu18.HexDisabledColor = "#A9-A9-A9";
            this.btnMenu18.HexForeColor = "#F3-F3-F3";
            this.btnMenu18.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Nature1;
            this.btnMenu18.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu18.ImageFromPathFile = "";
            this.btnMenu18.ImageNullColor = System.Drawing.Color.White;
            this.btnMenu18.Location = new System.Drawing.Point(243, 319);
            this.btnMenu18.Multiline = true;
            this.btnMenu18.Name = "btnMenu18";
            this.btnMenu18.Size = new System.Drawing.Size(139, 106);
            this.btnMenu18.TabIndex = 20;
            this.btnMenu18.Text = null;
            this.btnMenu18.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnMenu18.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.dim14_5;
            this.btnMenu18.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ColibriFont;
            this.btnMenu18.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.btnMenu18.TextImageSeparator = 0;
            this.btnMenu18.Transparent = false;
            this.btnMenu18.Visible = false;
            this.btnMenu18.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // MainMenuUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnMenu18);
            this.Controls.Add(this.btnMenu17);
            this.Controls.Add(this.btnMenu16);
            this.Controls.Add(this.btnMenu14);
            this.Controls.Add(this.btnMenu15);
            this.Controls.Add(this.btnMenu13);
            this.Controls.Add(this.btnMenu11);
            this.Controls.Add(this.btnMenu9);
            this.Controls.Add(this.btnMenu10);
            this.Controls.Add(this.btnMenu6);
            this.Controls.Add(this.btnMenu8);
            this.Controls.Add(this.btnMenu7);
            this.Controls.Add(this.btnMenu5);
            this.Controls.Add(this.btnMenu4);
            this.Controls.Add(this.btnMenu12);
            this.Controls.Add(this.btnMenu3);
            this.Controls.Add(this.btnMenu2);
            this.Controls.Add(this.btnMenu1);
            this.Controls.Add(this.darkPanel);
            this.Name = "MainMenuUI";
            this.Size = new System.Drawing.Size(689, 782);
            this.Controls.SetChildIndex(this.darkPanel, 0);
            this.Controls.SetChildIndex(this.btnMenu1, 0);
            this.Controls.SetChildIndex(this.btnMenu2, 0);
            this.Controls.SetChildIndex(this.btnMenu3, 0);
            this.Controls.SetChildIndex(this.btnMenu12, 0);
            this.Controls.SetChildIndex(this.btnMenu4, 0);
            this.Controls.SetChildIndex(this.btnMenu5, 0);
            this.Controls.SetChildIndex(this.btnMenu7, 0);
            this.Controls.SetChildIndex(this.btnMenu8, 0);
            this.Controls.SetChildIndex(this.btnMenu6, 0);
            this.Controls.SetChildIndex(this.btnMenu10, 0);
            this.Controls.SetChildIndex(this.btnMenu9, 0);
            this.Controls.SetChildIndex(this.btnMenu11, 0);
            this.Controls.SetChildIndex(this.btnMenu13, 0);
            this.Controls.SetChildIndex(this.btnMenu15, 0);
            this.Controls.SetChildIndex(this.btnMenu14, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.btnMenu16, 0);
            this.Controls.SetChildIndex(this.btnMenu17, 0);
            this.Controls.SetChildIndex(this.btnMenu18, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		ZTGraphicLib.Controls.ZTControl darkPanel;
        private MainMenuButton btnMenu1;
        private MainMenuButton btnMenu2;
        private MainMenuButton btnMenu3;
        private MainMenuButton btnMenu4;
        private MainMenuButton btnMenu5;
        private MainMenuButton btnMenu6;
        private MainMenuButton btnMenu7;
        private MainMenuButton btnMenu8;
        private MainMenuButton btnMenu9;
        private MainMenuButton btnMenu10;
        private MainMenuButton btnMenu11;
        private MainMenuButton btnMenu12;
        private MainMenuButton btnMenu13;
        private MainMenuButton btnMenu14;
        private MainMenuButton btnMenu15;
        private MainMenuButton btnMenu16;
        private MainMenuButton btnMenu17;
        private MainMenuButton btnMenu18;
        List<MainMenuButton> buttonList;
        int buttonIndex;
        List<ZTConfiguration.SubMenuID> submenus;
    }
}
