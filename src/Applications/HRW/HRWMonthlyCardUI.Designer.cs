namespace IxmeTia.Applications.HRW
{
    partial class HRWMonthlyCardUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPeriod = new ZTGraphicLib.Controls.ZTControlText();
            this.leftArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.rightArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.monthlyCardScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AllowScrolling = false;
            this.lblPeriod.AutosizeHeightToText = false;
            this.lblPeriod.AutoSizeToImage = false;
            this.lblPeriod.AutosizeWidthToText = false;
            this.lblPeriod.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblPeriod.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblPeriod.HexBackColor = "#C0-C0-C0";
            this.lblPeriod.HexBorderColor = "#A0-A0-A0";
            this.lblPeriod.HexDisabledColor = "#A9-A9-A9";
            this.lblPeriod.HexForeColor = "#00-00-00";
            this.lblPeriod.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblPeriod.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblPeriod.ImageFromPathFile = "";
            this.lblPeriod.ImageNullColor = System.Drawing.Color.White;
            this.lblPeriod.Location = new System.Drawing.Point(162, 151);
            this.lblPeriod.Multiline = false;
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(150, 99);
            this.lblPeriod.TabIndex = 6;
            this.lblPeriod.Text = "ztLabel2";
            this.lblPeriod.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblPeriod.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblPeriod.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBold;
            this.lblPeriod.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblPeriod.TextImageSeparator = 0;
            this.lblPeriod.Transparent = true;
            this.lblPeriod.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // leftArrowImage
            // 
            this.leftArrowImage.AllowScrolling = false;
            this.leftArrowImage.AutosizeHeightToText = false;
            this.leftArrowImage.AutoSizeToImage = false;
            this.leftArrowImage.AutosizeWidthToText = false;
            this.leftArrowImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.leftArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
            this.leftArrowImage.HexBackColor = "#C0-C0-C0";
            this.leftArrowImage.HexBorderColor = "#A0-A0-A0";
            this.leftArrowImage.HexDisabledColor = "#A9-A9-A9";
            this.leftArrowImage.HexForeColor = "#00-00-00";
            this.leftArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.LeftArrow;
            this.leftArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.leftArrowImage.ImageFromPathFile = "";
            this.leftArrowImage.ImageNullColor = System.Drawing.Color.White;
            this.leftArrowImage.Location = new System.Drawing.Point(86, 180);
            this.leftArrowImage.Multiline = false;
            this.leftArrowImage.Name = "leftArrowImage";
            this.leftArrowImage.Size = new System.Drawing.Size(70, 70);
            this.leftArrowImage.TabIndex = 9;
            this.leftArrowImage.Text = null;
            this.leftArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.leftArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.leftArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.leftArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.leftArrowImage.TextImageSeparator = 0;
            this.leftArrowImage.Transparent = true;
            this.leftArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.leftArrowImage.Click += new System.EventHandler(this.leftArrowImage_Click);
            // 
            // rightArrowImage
            // 
            this.rightArrowImage.AllowScrolling = false;
            this.rightArrowImage.AutosizeHeightToText = false;
            this.rightArrowImage.AutoSizeToImage = false;
            this.rightArrowImage.AutosizeWidthToText = false;
            this.rightArrowImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.rightArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
            this.rightArrowImage.HexBackColor = "#C0-C0-C0";
            this.rightArrowImage.HexBorderColor = "#A0-A0-A0";
            this.rightArrowImage.HexDisabledColor = "#A9-A9-A9";
            this.rightArrowImage.HexForeColor = "#00-00-00";
            this.rightArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.RightArrow;
            this.rightArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.rightArrowImage.ImageFromPathFile = "";
            this.rightArrowImage.ImageNullColor = System.Drawing.Color.White;
            this.rightArrowImage.Location = new System.Drawing.Point(318, 151);
            this.rightArrowImage.Multiline = false;
            this.rightArrowImage.Name = "rightArrowImage";
            this.rightArrowImage.Size = new System.Drawing.Size(70, 70);
            this.rightArrowImage.TabIndex = 10;
            this.rightArrowImage.Text = null;
            this.rightArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.rightArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.rightArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.rightArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.rightArrowImage.TextImageSeparator = 0;
            this.rightArrowImage.Transparent = true;
            this.rightArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.rightArrowImage.Click += new System.EventHandler(this.rightArrowImage_Click);
            // 
            // monthlyCardScrollableList
            // 
            this.monthlyCardScrollableList.AllowScrolling = false;
            this.monthlyCardScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.monthlyCardScrollableList.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.monthlyCardScrollableList.ColumnLabels = null;
            this.monthlyCardScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.ShortDate;
            this.monthlyCardScrollableList.GroupByField = "";
            this.monthlyCardScrollableList.DefaultGroupFieldFormat = null;
            this.monthlyCardScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.monthlyCardScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.monthlyCardScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBold;
            this.monthlyCardScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.monthlyCardScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBold;
            this.monthlyCardScrollableList.HeaderHexForeColor = "#54-54-54";
            this.monthlyCardScrollableList.HexBackColor = "#C0-C0-C0";
            this.monthlyCardScrollableList.HexBorderColor = "#A0-A0-A0";
            this.monthlyCardScrollableList.Location = new System.Drawing.Point(0, 256);
            this.monthlyCardScrollableList.Name = "monthlyCardScrollableList";
            this.monthlyCardScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Vertical;
            this.monthlyCardScrollableList.ShowHeader = false;
            this.monthlyCardScrollableList.Size = new System.Drawing.Size(480, 352);
            this.monthlyCardScrollableList.TabIndex = 11;
            this.monthlyCardScrollableList.Transparent = true;
            this.monthlyCardScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.monthlyCardScrollableList_ItemClicked);
            // 
            // HRWMonthlyCardUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.monthlyCardScrollableList);
            this.Controls.Add(this.rightArrowImage);
            this.Controls.Add(this.leftArrowImage);
            this.Controls.Add(this.lblPeriod);
            this.Name = "HRWMonthlyCardUI";
            this.Size = new System.Drawing.Size(522, 645);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblPeriod, 0);
            this.Controls.SetChildIndex(this.leftArrowImage, 0);
            this.Controls.SetChildIndex(this.rightArrowImage, 0);
            this.Controls.SetChildIndex(this.monthlyCardScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblPeriod;
        private ZTGraphicLib.Controls.ZTControlText leftArrowImage;
        private ZTGraphicLib.Controls.ZTControlText rightArrowImage;
        private ZTGraphicLib.Controls.ZTScrollableList monthlyCardScrollableList;
    }
}
