/*
 * Shows one payment record as a row of a scrollable list, using four stacked text labels.
 * InitializeComponent lays out the labels and subscribes two handlers to the list item's events.
 * When the list raises OnLoadData with a PaymentHistory, those labels are filled from it.
 * OnClearData blanks them again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.Localization;
using CommonUtilities.SmartCard;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.VELTALIX
{
    public class EDENREDPaymentHistoryItem : ZTScrollableListItem
    {
        private IContainer components = null;
        private ZTControlText paymentDateTime;
        private ZTControlText serviceType;
        private ZTControlText operatorName;
        private ZTControlText operatorAddress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.paymentDateTime = new ZTGraphicLib.Controls.ZTControlText();
            this.serviceType = new ZTGraphicLib.Controls.ZTControlText();
            this.operatorName = new ZTGraphicLib.Controls.ZTControlText();
            this.operatorAddress = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // paymentDateTime
            // 
            this.paymentDateTime.AllowScrolling = false;
            this.paymentDateTime.AutosizeHeightToText = false;
            this.paymentDateTime.AutoSizeToImage = false;
            this.paymentDateTime.AutosizeWidthToText = false;
            this.paymentDateTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.paymentDateTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Light;
            this.paymentDateTime.HexBackColor = "#C0-C0-C0";
            this.paymentDateTime.HexBorderColor = "#A0-A0-A0";
            this.paymentDateTime.HexDisabledColor = "#A9-A9-A9";
            this.paymentDateTime.HexForeColor = "#54-54-54";
            this.paymentDateTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.paymentDateTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.paymentDateTime.ImageFromPathFile = "";
            this.paymentDateTime.ImageNullColor = System.Drawing.Color.White;
            this.paymentDateTime.Location = new System.Drawing.Point(3, 3);
            this.paymentDateTime.Multiline = false;
            this.paymentDateTime.Name = "paymentDateTime";
            this.paymentDateTime.Size = new System.Drawing.Size(341, 51);
            this.paymentDateTime.TabIndex = 1;
            this.paymentDateTime.Text = "ztLabel1";
            this.paymentDateTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.paymentDateTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size7;
            this.paymentDateTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Helvetica;
            this.paymentDateTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.paymentDateTime.TextImageSeparator = 0;
            this.paymentDateTime.Transparent = true;
            this.paymentDateTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DisableWrapping;
            // 
            // serviceType
            // 
            this.serviceType.AllowScrolling = false;
            this.serviceType.AutosizeHeightToText = false;
            this.serviceType.AutoSizeToImage = false;
            this.serviceType.AutosizeWidthToText = false;
            this.serviceType.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.serviceType.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Light;
            this.serviceType.HexBackColor = "#C0-C0-C0";
            this.serviceType.HexBorderColor = "#A0-A0-A0";
            this.serviceType.HexDisabledColor = "#A9-A9-A9";
            this.serviceType.HexForeColor = "#54-54-54";
            this.serviceType.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.serviceType.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.serviceType.ImageFromPathFile = "";
            this.serviceType.ImageNullColor = System.Drawing.Color.White;
            this.serviceType.Location = new System.Drawing.Point(0, 60);
            this.serviceType.Multiline = false;
            this.serviceType.Name = "serviceType";
            this.serviceType.Size = new System.Drawing.Size(341, 51);
            this.serviceType.TabIndex = 2;
            this.serviceType.Text = "ztLabel1";
            this.serviceType.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.serviceType.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size7;
            this.serviceType.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Helvetica;
            this.serviceType.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.serviceType.TextImageSeparator = 0;
            this.serviceType.Transparent = true;
            this.serviceType.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DisableWrapping;
            // 
            // operatorName
            // 
            this.operatorName.AllowScrolling = false;
            this.operatorName.AutosizeHeightToText = false;
            this.operatorName.AutoSizeToImage = false;
            this.operatorName.AutosizeWidthToText = false;
            this.operatorName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.operatorName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Light;
            this.operatorName.HexBackColor = "#C0-C0-C0";
            this.operatorName.HexBorderColor = "#A0-A0-A0";
            this.operatorName.HexDisabledColor = "#A9-A9-A9";
            this.operatorName.HexForeColor = "#54-54-54";
            this.operatorName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.operatorName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.operatorName.ImageFromPathFile = "";
            this.operatorName.ImageNullColor = System.Drawing.Color.White;
            this.operatorName.Location = new System.Drawing.Point(3, 117);
            this.operatorName.Multiline = false;
            this.operatorName.Name = "operatorName";
            this.operatorName.Size = new System.Drawing.Size(341, 51);
            this.operatorName.TabIndex = 3;
            this.operatorName.Text = "ztLabel1";
            this.operatorName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.operatorName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size7;
            this.operatorName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Helvetica;
            this.operatorName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.operatorName.TextImageSeparator = 0;
            this.operatorName.Transparent = true;
            this.operatorName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DisableWrapping;
            // 
            // operatorAddress
            // 
            this.operatorAddress.AllowScrolling = false;
            this.operatorAddress.AutosizeHeightToText = false;
            this.operatorAddress.AutoSizeToImage = false;
            this.operatorAddress.AutosizeWidthToText = false;
            this.operatorAddress.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.operatorAddress.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Light;
            this.operatorAddress.HexBackColor = "#C0-C0-C0";
            this.operatorAddress.HexBorderColor = "#A0-A0-A0";
            this.operatorAddress.HexDisabledColor = "#A9-A9-A9";
            this.operatorAddress.HexForeColor = "#54-54-54";
            this.operatorAddress.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.operatorAddress.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.operatorAddress.ImageFromPathFile = "";
            this.operatorAddress.ImageNullColor = System.Drawing.Color.White;
            this.operatorAddress.Location = new System.Drawing.Point(3, 174);
            this.operatorAddress.Multiline = false;
            this.operatorAddress.Name = "operatorAddress";
            this.operatorAddress.Size = new System.Drawing.Size(341, 51);
            this.operatorAddress.TabIndex = 4;
            this.operatorAddress.Text = "ztLabel1";
            this.operatorAddress.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.operatorAddress.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Size7;
            this.operatorAddress.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Helvetica;
            this.operatorAddress.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.operatorAddress.TextImageSeparator = 0;
            this.operatorAddress.Transparent = true;
            this.operatorAddress.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DisableWrapping;
            // 
            // EDENREDPaymentHistoryItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.operatorAddress);
            this.Controls.Add(this.operatorName);
            this.Controls.Add(this.serviceType);
            this.Controls.Add(this.paymentDateTime);
            this.Name = "EDENREDPaymentHistoryItem";
            this.Size = new System.Drawing.Size(458, 226);
            this.OnClearData += new System.EventHandler(this.EDENREDPaymentHistoryItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.EDENREDPaymentHistoryItem_OnLoadData);
            this.ResumeLayout(false);
        }
        public EDENREDPaymentHistoryItem()
        {
            // This call also wires the load and clear handlers, so the labels stay unfilled
            // without it.
            InitializeComponent();
        }
        private void EDENREDPaymentHistoryItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            // Any other data object is ignored, and the labels keep whatever text they held
            // before.
            if (e.DataObject is PaymentHistory)
            {
                // The date and time are localized separately and then joined with a space.
                this.paymentDateTime.Text = Localize.GetLocalizedDateTime((e.DataObject as PaymentHistory).PaymentDateTime, DateTimeFormat.Date) + " " + Localize.GetLocalizedDateTime((e.DataObject as PaymentHistory).PaymentDateTime, DateTimeFormat.Time);
                this.operatorName.Text = (e.DataObject as PaymentHistory).OperatorName;
                this.operatorAddress.Text = (e.DataObject as PaymentHistory).OperatorAddress;
                // The service type and payment type share one label, separated by a space.
                this.serviceType.Text = (e.DataObject as PaymentHistory).ServiceType + " " + (e.DataObject as PaymentHistory).PaymentType;
            }
        }

        private void EDENREDPaymentHistoryItem_OnClearData(object sender, EventArgs e)
        {
            // All four labels are emptied so that a reused row shows no stale values.
            this.paymentDateTime.Text = string.Empty;
            this.operatorName.Text = string.Empty;
            this.operatorAddress.Text = string.Empty;
            this.serviceType.Text = string.Empty;
        }
    }
}
