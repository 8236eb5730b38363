namespace IxmeTia.Applications.HRW
{
    using ZTGraphicLib.Controls;
    partial class HRWCountersUI
    {
        private System.ComponentModel.IContainer components = null;
        private ZTScrollableList countersScrollableList;
        private ZTControlText lblPeriod;
        private ZTControlText leftArrowImage;
        private ZTControlText rightArrowImage;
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
            countersScrollableList = new ZTScrollableList();
            lblPeriod = new ZTControlText();
            leftArrowImage = new ZTControlText();
            rightArrowImage = new ZTControlText();
            headerCtrl.SuspendLayout();
            SuspendLayout();
            // 
            // headerCtrl
            // 
            btnHeaderDx2.Click += btnHeaderDx2_Click;
            //
            // lblWindowTitle
            //
            lblWindowTitle.HexForeColor = "#54-54-54";
            lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.center;
            lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumLarge;
            lblWindowTitle.Visible = true;
            //
            // headerCtrl
            //
            headerCtrl.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
            // 
            // countersScrollableList
            // 
            countersScrollableList.AllowScrolling = false;
            countersScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Null;
            countersScrollableList.BorderThickness = new int[] { 0, 0, 0, 0 };
            countersScrollableList.ColumnLabels = null;
            countersScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DateSlesh;
            countersScrollableList.GroupByField = "";
            countersScrollableList.DefaultGroupFieldFormat = null;
            countersScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.center;

            countersScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumSmall;
            countersScrollableList.DefaultGroupFontName = ZTControlText.FontName.Calibri;
            countersScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            countersScrollableList.HeaderFontName = ZTControlText.FontName.Arial;
            countersScrollableList.HeaderHexForeColor = null;

            countersScrollableList.HexBackColor = "#C0-C0-C0";
            countersScrollableList.HexBorderColor = "#A0-A0-A0";
            countersScrollableList.Location = new System.Drawing.Point(48, 257);
            countersScrollableList.Name = "countersScrollableList";
            countersScrollableList.ScrollMode = ZTScrollableList.ScrollType.HighOnTopLowOnEnd;
            countersScrollableList.ShowHeader = false;
            countersScrollableList.Size = new System.Drawing.Size(371, 352);
            countersScrollableList.TabIndex = 3;
            countersScrollableList.Transparent = true;
            countersScrollableList.ItemClicked += countersScrollableList_ItemClicked;

            //
            // lblPeriod
            //
            lblPeriod.AllowScrolling = false;
            lblPeriod.AutosizeHeightToText = false;
            lblPeriod.AutoSizeToImage = false;
            lblPeriod.AutosizeWidthToText = false;
            lblPeriod.BorderThickness = new int[] { 0, 0, 0, 0 };
            lblPeriod.DisplayStyle = ZTControlText.DisplayStyles.TextOnly;
            lblPeriod.HexBackColor = "#C0-C0-C0";
            lblPeriod.HexBorderColor = "#A0-A0-A0";
            lblPeriod.HexDisabledColor = "#A9-A9-A9";
            lblPeriod.HexForeColor = "#00-00-00";
            lblPeriod.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Null;
            lblPeriod.ImageAlign = ZTControlText.ContentAlignment.middle_left;
            lblPeriod.ImageFromPathFile = "";
            lblPeriod.ImageNullColor = System.Drawing.Color.White;
            lblPeriod.Location = new System.Drawing.Point(169, 162);
            lblPeriod.Multiline = false;
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new System.Drawing.Size(150, 99);
            lblPeriod.TabIndex = 5;
            lblPeriod.Text = "ztLabel2";
            lblPeriod.TextAlign = ZTControlText.ContentAlignment.middle_center;
            lblPeriod.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            lblPeriod.TextFontName = ZTControlText.FontName.Calibri;
            lblPeriod.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;
            lblPeriod.TextImageSeparator = 0;
            lblPeriod.Transparent = true;
            lblPeriod.WrapMode = ZTControlText.TextWrapMode.normal;

            //
            // leftArrowImage
            //
            leftArrowImage.AllowScrolling = false;
            leftArrowImage.AutosizeHeightToText = false;
            leftArrowImage.AutoSizeToImage = false;
            leftArrowImage.AutosizeWidthToText = false;
            leftArrowImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            leftArrowImage.DisplayStyle = ZTControlText.DisplayStyles.ImageOnly;
            leftArrowImage.HexBackColor = "#C0-C0-C0";
            leftArrowImage.HexBorderColor = "#A0-A0-A0";
            leftArrowImage.HexDisabledColor = "#A9-A9-A9";
            leftArrowImage.HexForeColor = "#00-00-00";
            leftArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.OrangeLeftArrow;
            leftArrowImage.ImageAlign = ZTControlText.ContentAlignment.middle_center;
            leftArrowImage.ImageFromPathFile = "";
            leftArrowImage.ImageNullColor = System.Drawing.Color.White;
            leftArrowImage.Location = new System.Drawing.Point(24, 126);
            leftArrowImage.Multiline = false;
            leftArrowImage.Name = "leftArrowImage";
            leftArrowImage.Size = new System.Drawing.Size(70, 70);
            leftArrowImage.TabIndex = 8;
            leftArrowImage.Text = null;
            leftArrowImage.TextAlign = ZTControlText.ContentAlignment.middle_left;
            leftArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            leftArrowImage.TextFontName = ZTControlText.FontName.Arial;
            leftArrowImage.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;
            leftArrowImage.TextImageSeparator = 0;
            leftArrowImage.Transparent = true;
            leftArrowImage.WrapMode = ZTControlText.TextWrapMode.normal;
            leftArrowImage.Click += leftArrowImage_Click;
            //
            // rightArrowImage
            //
            rightArrowImage.AllowScrolling = false;
            rightArrowImage.AutosizeHeightToText = false;
            rightArrowImage.AutoSizeToImage = false;
            rightArrowImage.AutosizeWidthToText = false;
            rightArrowImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            rightArrowImage.DisplayStyle = ZTControlText.DisplayStyles.ImageOnly;
            rightArrowImage.HexBackColor = "#C0-C0-C0";
            rightArrowImage.HexBorderColor = "#A0-A0-A0";
            rightArrowImage.HexDisabledColor = "#A9-A9-A9";
            rightArrowImage.HexForeColor = "#00-00-00";
            rightArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.OrangeRightArrow;
            rightArrowImage.ImageAlign = ZTControlText.ContentAlignment.middle_center;
            rightArrowImage.ImageFromPathFile = "";
            rightArrowImage.ImageNullColor = System.Drawing.Color.White;
            rightArrowImage.Location = new System.Drawing.Point(376, 151);
            rightArrowImage.Multiline = false;
            rightArrowImage.Name = "rightArrowImage";
            rightArrowImage.Size = new System.Drawing.Size(70, 70);
            rightArrowImage.TabIndex = 9;
            rightArrowImage.Text = null;
            rightArrowImage.TextAlign = ZTControlText.ContentAlignment.middle_left;
            rightArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            rightArrowImage.TextFontName = ZTControlText.FontName.Arial;
            rightArrowImage.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;
            rightArrowImage.TextImageSeparator = 0;
            rightArrowImage.Transparent = true;
            rightArrowImage.WrapMode = ZTControlText.TextWrapMode.normal;
            rightArrowImage.Click += rightArrowImage_Click;

            // 
            // HRWCountersUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(rightArrowImage);
            Controls.Add(leftArrowImage);
            Controls.Add(lblPeriod);
            Controls.Add(countersScrollableList);
            Name = "HRWCountersUI";
            Size = new System.Drawing.Size(465, 709);
            Controls.SetChildIndex(countersScrollableList, 0);
            Controls.SetChildIndex(lblPeriod, 0);
            Controls.SetChildIndex(headerCtrl, 0);
            Controls.SetChildIndex(lblWindowTitle, 0);
            Controls.SetChildIndex(leftArrowImage, 0);
            Controls.SetChildIndex(rightArrowImage, 0);
            headerCtrl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
