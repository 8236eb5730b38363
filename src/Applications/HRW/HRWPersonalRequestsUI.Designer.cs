namespace IxmeTia.Applications.HRW
{
    partial class HRWPersonalRequestsUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.lblStatusRequests = new ZTGraphicLib.Controls.ZTControlText();
            this.statusRequestsImage = new ZTGraphicLib.Controls.ZTControl();
            this.requestsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblStatusRequests
            // 
            this.lblStatusRequests.AllowScrolling = false;
            this.lblStatusRequests.AutosizeHeightToText = false;
            this.lblStatusRequests.AutoSizeToImage = false;
            this.lblStatusRequests.AutosizeWidthToText = false;
            this.lblStatusRequests.BorderThickness = new int[4];
            this.lblStatusRequests.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblStatusRequests.HexBackColor = "#00-00-00";
            this.lblStatusRequests.HexBorderColor = "#A0-A0-A0";
            this.lblStatusRequests.HexDisabledColor = "#C0-C0-C0";
            this.lblStatusRequests.HexForeColor = "#54-54-54";
            this.lblStatusRequests.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.lblStatusRequests.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblStatusRequests.ImageFromPathFile = "";
            this.lblStatusRequests.ImageNullColor = System.Drawing.Color.White;
            this.lblStatusRequests.Location = new System.Drawing.Point(162, 182);
            this.lblStatusRequests.Multiline = false;
            this.lblStatusRequests.Name = "lblStatusRequests";
            this.lblStatusRequests.Size = new System.Drawing.Size(282, 48);
            this.lblStatusRequests.TabIndex = 6;
            this.lblStatusRequests.Text = "ztControlText1";
            this.lblStatusRequests.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblStatusRequests.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblStatusRequests.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBold;
            this.lblStatusRequests.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblStatusRequests.TextImageSeparator = 0;
            this.lblStatusRequests.Transparent = true;
            this.lblStatusRequests.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // statusRequestsImage
            // 
            this.statusRequestsImage.AllowScrolling = false;
            this.statusRequestsImage.AutoSizeToImage = false;
            this.statusRequestsImage.BorderThickness = new int[4];
            this.statusRequestsImage.HexBackColor = "#00-00-00";
            this.statusRequestsImage.HexBorderColor = "#A0-A0-A0";
            this.statusRequestsImage.HexDisabledColor = "#C0-C0-C0";
            this.statusRequestsImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.statusRequestsImage.ImageFromPathFile = "";
            this.statusRequestsImage.ImageNullColor = System.Drawing.Color.White;
            this.statusRequestsImage.Location = new System.Drawing.Point(107, 182);
            this.statusRequestsImage.Name = "statusRequestsImage";
            this.statusRequestsImage.Size = new System.Drawing.Size(48, 48);
            this.statusRequestsImage.TabIndex = 5;
            this.statusRequestsImage.Transparent = false;
            // 
            // requestsScrollableList
            // 
            this.requestsScrollableList.AllowScrolling = false;
            this.requestsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.requestsScrollableList.BorderThickness = new int[4];
            this.requestsScrollableList.ColumnLabels = null;
            this.requestsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.ShortDate;
            this.requestsScrollableList.GroupByField = "";
            this.requestsScrollableList.DefaultGroupFieldFormat = null;
            this.requestsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.requestsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.requestsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBold;
            this.requestsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Default;
            this.requestsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.requestsScrollableList.HeaderHexForeColor = null;
            this.requestsScrollableList.HexBackColor = "#C0-C0-C0";
            this.requestsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.requestsScrollableList.Location = new System.Drawing.Point(54, 293);
            this.requestsScrollableList.Name = "requestsScrollableList";
            this.requestsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Vertical;
            this.requestsScrollableList.ShowHeader = false;
            this.requestsScrollableList.Size = new System.Drawing.Size(519, 352);
            this.requestsScrollableList.TabIndex = 7;
            this.requestsScrollableList.Transparent = true;
            this.requestsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.requestsScrollableList_ItemClicked);
            // 
            // HRWPersonalRequestsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.requestsScrollableList);
            this.Controls.Add(this.lblStatusRequests);
            this.Controls.Add(this.statusRequestsImage);
            this.Name = "HRWPersonalRequestsUI";
            this.Size = new System.Drawing.Size(608, 709);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.statusRequestsImage, 0);
            this.Controls.SetChildIndex(this.lblStatusRequests, 0);
            this.Controls.SetChildIndex(this.requestsScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ZTGraphicLib.Controls.ZTControlText lblStatusRequests;
        private ZTGraphicLib.Controls.ZTControl statusRequestsImage;
        private ZTGraphicLib.Controls.ZTScrollableList requestsScrollableList;
    }
}
