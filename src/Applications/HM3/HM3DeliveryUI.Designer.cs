using CommonUtilities.Localization;
using CommonUtilities.OS;
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeTia.Applications.Config;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.HM3.Classes;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Messages;
using ZTUtilities;
using CommonUtilities.ExtensionMethods;
using IxmeTia.HostApplication;
using ZTExtWebServiceClient;
using ZTTransactions.Classes;
using ZTUtilities.Timers;
using ZTUtilities.WebServiceHandling;
using ZTUtilities.Logging;



namespace IxmeTia.Applications.HM3
{
    partial class HM3DeliveryUI
    {
        private System.ComponentModel.IContainer components = null;

        private ZTGraphicLib.Controls.ZTControlText lblTime;
        private ZTGraphicLib.Controls.ZTControlText lblNotifications;
        private ZTGraphicLib.Controls.ZTControlText readBufferLabel;
        private ZTGraphicLib.Controls.ZTControlText lblCanteen;
        private ZTGraphicLib.Controls.ZTScrollableList deliveryScrollableList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTime = new ZTGraphicLib.Controls.ZTControlText();
            this.lblNotifications = new ZTGraphicLib.Controls.ZTControlText();
            this.readBufferLabel = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCanteen = new ZTGraphicLib.Controls.ZTControlText();
            this.deliveryScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblTime
            // 
            this.lblTime.AllowScrolling = false;
            this.lblTime.AutosizeHeightToText = false;
            this.lblTime.AutoSizeToImage = false;
            this.lblTime.AutosizeWidthToText = false;
            this.lblTime.BorderThickness = new int[4];
            this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblTime.HexBackColor = "#C0-C0-C0";
            this.lblTime.HexBorderColor = "#A0-A0-A0";
            this.lblTime.HexDisabledColor = "#A9-A9-A9";
            this.lblTime.HexForeColor = "#00-00-00";
            this.lblTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.ImageFromPathFile = "";
            this.lblTime.ImageNullColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(3, 243);
            this.lblTime.Multiline = false;
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(474, 80);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "00:00 XX";
            this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTime.TextImageSeparator = 0;
            this.lblTime.Transparent = true;
            this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.lblTime.DoubleClick += new System.EventHandler(this.lblTime_DoubleClick);
            // 
            // lblCanteen
            // 
            this.lblCanteen.AllowScrolling = false;
            this.lblCanteen.AutosizeHeightToText = false;
            this.lblCanteen.AutoSizeToImage = false;
            this.lblCanteen.AutosizeWidthToText = false;
            this.lblCanteen.BorderThickness = new int[4];
            this.lblCanteen.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCanteen.HexBackColor = "#C0-C0-C0";
            this.lblCanteen.HexBorderColor = "#A0-A0-A0";
            this.lblCanteen.HexDisabledColor = "#A9-A9-A9";
            this.lblCanteen.HexForeColor = "#00-00-00";
            this.lblCanteen.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.lblCanteen.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCanteen.ImageFromPathFile = "";
            this.lblCanteen.ImageNullColor = System.Drawing.Color.White;
            this.lblCanteen.Location = new System.Drawing.Point(3, 130);
            this.lblCanteen.Multiline = false;
            this.lblCanteen.Name = "lblCanteen";
            this.lblCanteen.Size = new System.Drawing.Size(474, 52);
            this.lblCanteen.TabIndex = 5;
            this.lblCanteen.Text = "Canteen Name";
            this.lblCanteen.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCanteen.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblCanteen.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCanteen.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCanteen.TextImageSeparator = 0;
            this.lblCanteen.Transparent = true;
            this.lblCanteen.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblNotifications
            // 
            this.lblNotifications.AllowScrolling = false;
            this.lblNotifications.AutosizeHeightToText = false;
            this.lblNotifications.AutoSizeToImage = false;
            this.lblNotifications.AutosizeWidthToText = false;
            this.lblNotifications.BorderThickness = new int[4];
            this.lblNotifications.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblNotifications.HexBackColor = "#C0-C0-C0";
            this.lblNotifications.HexBorderColor = "#A0-A0-A0";
            this.lblNotifications.HexDisabledColor = "#A9-A9-A9";
            this.lblNotifications.HexForeColor = "#00-00-00";
            this.lblNotifications.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.lblNotifications.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblNotifications.ImageFromPathFile = "";
            this.lblNotifications.ImageNullColor = System.Drawing.Color.White;
            this.lblNotifications.Location = new System.Drawing.Point(0, 429);
            this.lblNotifications.Multiline = true;
            this.lblNotifications.Name = "lblNotifications";
            this.lblNotifications.Size = new System.Drawing.Size(480, 119);
            this.lblNotifications.TabIndex = 14;
            this.lblNotifications.Text = "";
            this.lblNotifications.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblNotifications.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblNotifications.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblNotifications.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblNotifications.TextImageSeparator = 0;
            this.lblNotifications.Transparent = true;
            this.lblNotifications.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.lblNotifications.Click += new System.EventHandler(this.lblNotifications_Click);
            // 
            // readBufferLabel
            // 
            this.readBufferLabel.AllowScrolling = false;
            this.readBufferLabel.AutosizeHeightToText = false;
            this.readBufferLabel.AutoSizeToImage = false;
            this.readBufferLabel.AutosizeWidthToText = false;
            this.readBufferLabel.BorderThickness = new int[4];
            this.readBufferLabel.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.readBufferLabel.HexBackColor = "#FF-FF-FF";
            this.readBufferLabel.HexBorderColor = "#A0-A0-A0";
            this.readBufferLabel.HexDisabledColor = "#C0-C0-C0";
            this.readBufferLabel.HexForeColor = "#00-00-00";
            this.readBufferLabel.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.readBufferLabel.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.readBufferLabel.ImageFromPathFile = "";
            this.readBufferLabel.ImageNullColor = System.Drawing.Color.White;
            this.readBufferLabel.Location = new System.Drawing.Point(168, 643);
            this.readBufferLabel.Multiline = false;
            this.readBufferLabel.Name = "readBufferLabel";
            this.readBufferLabel.Size = new System.Drawing.Size(150, 42);
            this.readBufferLabel.TabIndex = 18;
            this.readBufferLabel.Text = null;
            this.readBufferLabel.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.readBufferLabel.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XSmall;
            this.readBufferLabel.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.readBufferLabel.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.readBufferLabel.TextImageSeparator = 0;
            this.readBufferLabel.Transparent = true;
            this.readBufferLabel.Visible = false;
            this.readBufferLabel.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // deliveryScrollableList
            // 
            this.deliveryScrollableList.AllowScrolling = false;
            this.deliveryScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.deliveryScrollableList.BorderThickness = new int[4];
            this.deliveryScrollableList.ColumnLabels = null;
            this.deliveryScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.deliveryScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Default;
            this.deliveryScrollableList.DefaultGroupFieldFormat = null;
            this.deliveryScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.deliveryScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.deliveryScrollableList.GroupByField = "";
            this.deliveryScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXSmall;
            this.deliveryScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Default;
            this.deliveryScrollableList.HeaderHexForeColor = null;
            this.deliveryScrollableList.HexBackColor = "#C0-C0-C0";
            this.deliveryScrollableList.HexBorderColor = "#A0-A0-A0";
            this.deliveryScrollableList.Location = new System.Drawing.Point(34, 173);
            this.deliveryScrollableList.Name = "deliveryScrollableList";
            this.deliveryScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.deliveryScrollableList.ShowHeader = false;
            this.deliveryScrollableList.Size = new System.Drawing.Size(417, 408);
            this.deliveryScrollableList.TabIndex = 3;
            this.deliveryScrollableList.Transparent = true;
            this.deliveryScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.deliveryScrollableList_ItemClicked);
            // 
            // HM3DeliveryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.readBufferLabel);
            this.Controls.Add(this.lblCanteen);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblNotifications);
            this.Controls.Add(this.deliveryScrollableList);
            this.Name = "HM3DeliveryUI";
            this.Size = new System.Drawing.Size(480, 688);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblNotifications, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.readBufferLabel, 0);
            this.Controls.SetChildIndex(this.lblCanteen, 0);
            this.Controls.SetChildIndex(this.deliveryScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
