using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.Localization;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using ZTTransactions.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.TandA
{
	/// <summary>
	/// UIOK.
	/// </summary>
	public class TandAStampOkUI : ZTBaseWindow
	{
        private BadgeRecord _record;
        private String _name;
        private String _reason;
        private int _pendingNotifications;
        private System.ComponentModel.IContainer components;
        private ZTControlText lblMsg1;
        private ZTControlText lblMsg3;
        private ZTControlText lblMsg4;
        private ZTControlText lblMsg2;
        private ZTUserControlBase ctrlDPI;
        private ZTControlText lblMsg5;
        private ZTControlText lblMsg6;
        private ZTControlText lblMsg7;
        private ZTControlText lblMsg8;
        private ZTControlText lblMsg9;
        private ZTControlText lblMsg10;

		/// <summary>
		/// Constructor.
		/// </summary>
        public TandAStampOkUI()
		{
			this.InitializeComponent();
		}

        public TandAStampOkUI(string language, BadgeRecord record, string reason, int pendingNotifications)
            : base("TandA", language)
        {
            this.InitializeComponent();

            _record = record;
            _name = record.Name;
            _reason = reason;
            _pendingNotifications = pendingNotifications;
            _timeout = 1000 * Configuration.GetValueAsInt(SectionDef.TandA, ParamDef.TandATimeoutWindow);

            this.lblWindowTitle.Visible = true;
        }

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("stampDetails", "Stamp details");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            String name = string.Empty;

            String stampingText = string.Empty;

            String reasonText = string.Empty;

            String pendingNotificationsText = string.Empty;

            name = _name;

            switch (_record.Direction)
            {
                case Direction.IN:
                    stampingText = GetApplicationStringLocalized("entry", "Entry");
                    break;
                case Direction.OUT:
                    stampingText = GetApplicationStringLocalized("exit", "Exit");
                    break;
            }

            stampingText = stampingText + " " + Localize.GetLocalizedDateTime(_record.TimeStamp, DateTimeFormat.DateTimeFull);

            if (_reason != string.Empty)
            {
                reasonText = _reason;
            }

            if (_pendingNotifications > 0)
            {
                pendingNotificationsText = _pendingNotifications.ToString();
            }            

            if (_record.Direction == Direction.IN)
            {
                FillLabel(lblMsg1, GetApplicationStringLocalized("welcome", "Welcome!"));
            }
            else
            {
                FillLabel(lblMsg1, GetApplicationStringLocalized("goodbye", "Good bye!"));
            }

            FillLabel(lblMsg2, name);

            FillLabel(lblMsg3, GetApplicationStringLocalized("stamp", "Registered"));

            FillLabel(lblMsg4, stampingText);

            if (reasonText != string.Empty)
            {
                FillLabel(lblMsg5, GetApplicationStringLocalized("reason", "Reason"));

                FillLabel(lblMsg6, reasonText);

                if (pendingNotificationsText != string.Empty)
                {
                    FillLabel(lblMsg7, pendingNotificationsText);

                    FillLabel(lblMsg8, GetApplicationStringLocalized("unreadNotifications", "Unread notifications"));
                }
            }
            else if (pendingNotificationsText != string.Empty)
            {
                FillLabel(lblMsg9, pendingNotificationsText);

                FillLabel(lblMsg10, GetApplicationStringLocalized("unreadNotifications", "Unread notifications"));
            }
        }

        private void FillLabel(ZTControlText label, String stringToAdd)
        {
            if (stringToAdd != string.Empty)
            {
                label.Visible = true;
                label.Text = stringToAdd;
            }
        }

		#region Event handlers

		/// <summary>
		/// Handle back button.
		/// </summary>
		private void btnHeaderDx2_Click(object sender, EventArgs e)
		{
            RequestNewWindow(typeof(TandAMainUI), string.Empty);
		}	
	
		#endregion Event handlers

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg1 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg3 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg4 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg2 = new ZTGraphicLib.Controls.ZTControlText();
            this.ctrlDPI = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblMsg5 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg6 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg7 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg8 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg9 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMsg10 = new ZTGraphicLib.Controls.ZTControlText();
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
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // lblMsg1
            // 
            this.lblMsg1.AllowScrolling = false;
            this.lblMsg1.AutosizeHeightToText = false;
            this.lblMsg1.AutoSizeToImage = false;
            this.lblMsg1.AutosizeWidthToText = false;
            this.lblMsg1.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg1.HexBackColor = "#C0-C0-C0";
            this.lblMsg1.HexBorderColor = "#A0-A0-A0";
            this.lblMsg1.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg1.HexForeColor = "#54-54-54";
            this.lblMsg1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg1.ImageFromPathFile = "";
            this.lblMsg1.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg1.Location = new System.Drawing.Point(0, 153);
            this.lblMsg1.Multiline = false;
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(549, 72);
            this.lblMsg1.TabIndex = 0;
            this.lblMsg1.Text = "Welcome";
            this.lblMsg1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblMsg1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg1.TextImageSeparator = 0;
            this.lblMsg1.Transparent = true;
            this.lblMsg1.Visible = false;
            this.lblMsg1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg3
            // 
            this.lblMsg3.AllowScrolling = false;
            this.lblMsg3.AutosizeHeightToText = false;
            this.lblMsg3.AutoSizeToImage = false;
            this.lblMsg3.AutosizeWidthToText = false;
            this.lblMsg3.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg3.HexBackColor = "#C0-C0-C0";
            this.lblMsg3.HexBorderColor = "#A0-A0-A0";
            this.lblMsg3.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg3.HexForeColor = "#54-54-54";
            this.lblMsg3.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg3.ImageFromPathFile = "";
            this.lblMsg3.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg3.Location = new System.Drawing.Point(2, 299);
            this.lblMsg3.Multiline = false;
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Size = new System.Drawing.Size(269, 68);
            this.lblMsg3.TabIndex = 2;
            this.lblMsg3.Text = null;
            this.lblMsg3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblMsg3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg3.TextImageSeparator = 0;
            this.lblMsg3.Transparent = true;
            this.lblMsg3.Visible = false;
            this.lblMsg3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg4
            // 
            this.lblMsg4.AllowScrolling = false;
            this.lblMsg4.AutosizeHeightToText = false;
            this.lblMsg4.AutoSizeToImage = false;
            this.lblMsg4.AutosizeWidthToText = false;
            this.lblMsg4.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg4.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg4.HexBackColor = "#C0-C0-C0";
            this.lblMsg4.HexBorderColor = "#A0-A0-A0";
            this.lblMsg4.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg4.HexForeColor = "#54-54-54";
            this.lblMsg4.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg4.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg4.ImageFromPathFile = "";
            this.lblMsg4.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg4.Location = new System.Drawing.Point(276, 299);
            this.lblMsg4.Multiline = false;
            this.lblMsg4.Name = "lblMsg4";
            this.lblMsg4.Size = new System.Drawing.Size(202, 68);
            this.lblMsg4.TabIndex = 3;
            this.lblMsg4.Text = null;
            this.lblMsg4.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg4.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg4.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMsg4.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg4.TextImageSeparator = 0;
            this.lblMsg4.Transparent = true;
            this.lblMsg4.Visible = false;
            this.lblMsg4.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg2
            // 
            this.lblMsg2.AllowScrolling = false;
            this.lblMsg2.AutosizeHeightToText = false;
            this.lblMsg2.AutoSizeToImage = false;
            this.lblMsg2.AutosizeWidthToText = false;
            this.lblMsg2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg2.HexBackColor = "#C0-C0-C0";
            this.lblMsg2.HexBorderColor = "#A0-A0-A0";
            this.lblMsg2.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg2.HexForeColor = "#54-54-54";
            this.lblMsg2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg2.ImageFromPathFile = "";
            this.lblMsg2.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg2.Location = new System.Drawing.Point(2, 225);
            this.lblMsg2.Multiline = false;
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(543, 68);
            this.lblMsg2.TabIndex = 6;
            this.lblMsg2.Text = null;
            this.lblMsg2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMsg2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg2.TextImageSeparator = 0;
            this.lblMsg2.Transparent = true;
            this.lblMsg2.Visible = false;
            this.lblMsg2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // ctrlDPI
            // 
            this.ctrlDPI.AllowScrolling = false;
            this.ctrlDPI.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.ctrlDPI.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.ctrlDPI.HexBackColor = "#C0-C0-C0";
            this.ctrlDPI.HexBorderColor = "#A0-A0-A0";
            this.ctrlDPI.Location = new System.Drawing.Point(30, 521);
            this.ctrlDPI.Name = "ctrlDPI";
            this.ctrlDPI.Size = new System.Drawing.Size(492, 243);
            this.ctrlDPI.TabIndex = 7;
            this.ctrlDPI.Transparent = true;
            this.ctrlDPI.Visible = false;
            // 
            // lblMsg5
            // 
            this.lblMsg5.AllowScrolling = false;
            this.lblMsg5.AutosizeHeightToText = false;
            this.lblMsg5.AutoSizeToImage = false;
            this.lblMsg5.AutosizeWidthToText = false;
            this.lblMsg5.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg5.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg5.HexBackColor = "#C0-C0-C0";
            this.lblMsg5.HexBorderColor = "#A0-A0-A0";
            this.lblMsg5.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg5.HexForeColor = "#54-54-54";
            this.lblMsg5.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg5.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg5.ImageFromPathFile = "";
            this.lblMsg5.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg5.Location = new System.Drawing.Point(3, 373);
            this.lblMsg5.Multiline = false;
            this.lblMsg5.Name = "lblMsg5";
            this.lblMsg5.Size = new System.Drawing.Size(268, 68);
            this.lblMsg5.TabIndex = 8;
            this.lblMsg5.Text = null;
            this.lblMsg5.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg5.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg5.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblMsg5.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg5.TextImageSeparator = 0;
            this.lblMsg5.Transparent = true;
            this.lblMsg5.Visible = false;
            this.lblMsg5.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg6
            // 
            this.lblMsg6.AllowScrolling = false;
            this.lblMsg6.AutosizeHeightToText = false;
            this.lblMsg6.AutoSizeToImage = false;
            this.lblMsg6.AutosizeWidthToText = false;
            this.lblMsg6.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg6.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg6.HexBackColor = "#C0-C0-C0";
            this.lblMsg6.HexBorderColor = "#A0-A0-A0";
            this.lblMsg6.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg6.HexForeColor = "#54-54-54";
            this.lblMsg6.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg6.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg6.ImageFromPathFile = "";
            this.lblMsg6.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg6.Location = new System.Drawing.Point(276, 373);
            this.lblMsg6.Multiline = false;
            this.lblMsg6.Name = "lblMsg6";
            this.lblMsg6.Size = new System.Drawing.Size(268, 68);
            this.lblMsg6.TabIndex = 9;
            this.lblMsg6.Text = null;
            this.lblMsg6.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg6.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg6.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMsg6.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg6.TextImageSeparator = 0;
            this.lblMsg6.Transparent = true;
            this.lblMsg6.Visible = false;
            this.lblMsg6.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg7
            // 
            this.lblMsg7.AllowScrolling = false;
            this.lblMsg7.AutosizeHeightToText = false;
            this.lblMsg7.AutoSizeToImage = false;
            this.lblMsg7.AutosizeWidthToText = false;
            this.lblMsg7.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg7.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg7.HexBackColor = "#C0-C0-C0";
            this.lblMsg7.HexBorderColor = "#A0-A0-A0";
            this.lblMsg7.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg7.HexForeColor = "#54-54-54";
            this.lblMsg7.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg7.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg7.ImageFromPathFile = "";
            this.lblMsg7.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg7.Location = new System.Drawing.Point(3, 447);
            this.lblMsg7.Multiline = false;
            this.lblMsg7.Name = "lblMsg7";
            this.lblMsg7.Size = new System.Drawing.Size(268, 68);
            this.lblMsg7.TabIndex = 10;
            this.lblMsg7.Text = null;
            this.lblMsg7.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg7.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize18;
            this.lblMsg7.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMsg7.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg7.TextImageSeparator = 0;
            this.lblMsg7.Transparent = true;
            this.lblMsg7.Visible = false;
            this.lblMsg7.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg8
            // 
            this.lblMsg8.AllowScrolling = false;
            this.lblMsg8.AutosizeHeightToText = false;
            this.lblMsg8.AutoSizeToImage = false;
            this.lblMsg8.AutosizeWidthToText = false;
            this.lblMsg8.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg8.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg8.HexBackColor = "#C0-C0-C0";
            this.lblMsg8.HexBorderColor = "#A0-A0-A0";
            this.lblMsg8.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg8.HexForeColor = "#54-54-54";
            this.lblMsg8.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg8.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg8.ImageFromPathFile = "";
            this.lblMsg8.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg8.Location = new System.Drawing.Point(276, 447);
            this.lblMsg8.Multiline = false;
            this.lblMsg8.Name = "lblMsg8";
            this.lblMsg8.Size = new System.Drawing.Size(268, 68);
            this.lblMsg8.TabIndex = 11;
            this.lblMsg8.Text = null;
            this.lblMsg8.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg8.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg8.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblMsg8.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg8.TextImageSeparator = 0;
            this.lblMsg8.Transparent = true;
            this.lblMsg8.Visible = false;
            this.lblMsg8.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg9
            // 
            this.lblMsg9.AllowScrolling = false;
            this.lblMsg9.AutosizeHeightToText = false;
            this.lblMsg9.AutoSizeToImage = false;
            this.lblMsg9.AutosizeWidthToText = false;
            this.lblMsg9.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg9.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg9.HexBackColor = "#C0-C0-C0";
            this.lblMsg9.HexBorderColor = "#A0-A0-A0";
            this.lblMsg9.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg9.HexForeColor = "#54-54-54";
            this.lblMsg9.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg9.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg9.ImageFromPathFile = "";
            this.lblMsg9.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg9.Location = new System.Drawing.Point(3, 373);
            this.lblMsg9.Multiline = false;
            this.lblMsg9.Name = "lblMsg9";
            this.lblMsg9.Size = new System.Drawing.Size(268, 68);
            this.lblMsg9.TabIndex = 12;
            this.lblMsg9.Text = null;
            this.lblMsg9.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg9.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize18;
            this.lblMsg9.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblMsg9.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg9.TextImageSeparator = 0;
            this.lblMsg9.Transparent = true;
            this.lblMsg9.Visible = false;
            this.lblMsg9.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // lblMsg10
            // 
            this.lblMsg10.AllowScrolling = false;
            this.lblMsg10.AutosizeHeightToText = false;
            this.lblMsg10.AutoSizeToImage = false;
            this.lblMsg10.AutosizeWidthToText = false;
            this.lblMsg10.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMsg10.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblMsg10.HexBackColor = "#C0-C0-C0";
            this.lblMsg10.HexBorderColor = "#A0-A0-A0";
            this.lblMsg10.HexDisabledColor = "#A9-A9-A9";
            this.lblMsg10.HexForeColor = "#54-54-54";
            this.lblMsg10.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMsg10.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg10.ImageFromPathFile = "";
            this.lblMsg10.ImageNullColor = System.Drawing.Color.White;
            this.lblMsg10.Location = new System.Drawing.Point(276, 373);
            this.lblMsg10.Multiline = false;
            this.lblMsg10.Name = "lblMsg10";
            this.lblMsg10.Size = new System.Drawing.Size(268, 68);
            this.lblMsg10.TabIndex = 13;
            this.lblMsg10.Text = null;
            this.lblMsg10.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMsg10.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize12;
            this.lblMsg10.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblMsg10.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblMsg10.TextImageSeparator = 0;
            this.lblMsg10.Transparent = true;
            this.lblMsg10.Visible = false;
            this.lblMsg10.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordByWord;
            // 
            // TandAStampOkUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMsg10);
            this.Controls.Add(this.lblMsg9);
            this.Controls.Add(this.lblMsg8);
            this.Controls.Add(this.lblMsg7);
            this.Controls.Add(this.lblMsg6);
            this.Controls.Add(this.lblMsg5);
            this.Controls.Add(this.ctrlDPI);
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.lblMsg4);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblMsg3);
            this.Name = "TandAStampOkUI";
            this.Size = new System.Drawing.Size(549, 777);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblMsg3, 0);
            this.Controls.SetChildIndex(this.lblMsg2, 0);
            this.Controls.SetChildIndex(this.lblMsg4, 0);
            this.Controls.SetChildIndex(this.lblMsg1, 0);
            this.Controls.SetChildIndex(this.ctrlDPI, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblMsg5, 0);
            this.Controls.SetChildIndex(this.lblMsg6, 0);
            this.Controls.SetChildIndex(this.lblMsg7, 0);
            this.Controls.SetChildIndex(this.lblMsg8, 0);
            this.Controls.SetChildIndex(this.lblMsg9, 0);
            this.Controls.SetChildIndex(this.lblMsg10, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
