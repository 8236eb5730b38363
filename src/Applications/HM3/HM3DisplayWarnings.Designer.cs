namespace IxmeTia.Applications.HM3
{
    partial class HM3DisplayWarnings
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
            this.warningsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.btnIgnore = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCurrTotalPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTotalPriceValue = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTotalPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMonthlyTotalPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMonthlyPriceValue = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMonthlyPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXXLarge;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // warningsScrollableList
            // 
            this.warningsScrollableList.AllowScrolling = false;
            this.warningsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.warningsScrollableList.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.warningsScrollableList.ColumnLabels = null;
            this.warningsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.warningsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.None;
            this.warningsScrollableList.DefaultGroupFieldFormat = null;
            this.warningsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXLarge;
            this.warningsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.warningsScrollableList.GroupByField = "";
            this.warningsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXSmall;
            this.warningsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.warningsScrollableList.HeaderHexForeColor = null;
            this.warningsScrollableList.HexBackColor = "#C0-C0-C0";
            this.warningsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.warningsScrollableList.Location = new System.Drawing.Point(32, 196);
            this.warningsScrollableList.Name = "warningsScrollableList";
            this.warningsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.warningsScrollableList.ShowHeader = false;
            this.warningsScrollableList.Size = new System.Drawing.Size(417, 336);
            this.warningsScrollableList.TabIndex = 8;
            this.warningsScrollableList.Transparent = true;
            // 
            // btnIgnore
            // 
            this.btnIgnore.AllowScrolling = false;
            this.btnIgnore.AutosizeHeightToText = false;
            this.btnIgnore.AutoSizeToImage = false;
            this.btnIgnore.AutosizeWidthToText = false;
            this.btnIgnore.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.btnIgnore.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnIgnore.HexBackColor = "#60-A9-17";
            this.btnIgnore.HexBorderColor = "#A0-A0-A0";
            this.btnIgnore.HexDisabledColor = "#A9-A9-A9";
            this.btnIgnore.HexForeColor = "#FF-FF-FF";
            this.btnIgnore.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnIgnore.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnIgnore.ImageFromPathFile = "";
            this.btnIgnore.ImageNullColor = System.Drawing.Color.White;
            this.btnIgnore.Location = new System.Drawing.Point(127, 542);
            this.btnIgnore.MaxNumberOfLines = 0;
            this.btnIgnore.Multiline = false;
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(229, 72);
            this.btnIgnore.TabIndex = 10;
            this.btnIgnore.Text = "ztButton1";
            this.btnIgnore.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnIgnore.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXLarge;
            this.btnIgnore.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.btnIgnore.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnIgnore.TextImageSeparator = 0;
            this.btnIgnore.Transparent = false;
            this.btnIgnore.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // lblCurrTotalPrice
            // 
            this.lblCurrTotalPrice.AllowScrolling = false;
            this.lblCurrTotalPrice.AutosizeHeightToText = false;
            this.lblCurrTotalPrice.AutoSizeToImage = false;
            this.lblCurrTotalPrice.AutosizeWidthToText = false;
            this.lblCurrTotalPrice.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblCurrTotalPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCurrTotalPrice.HexBackColor = "#C0-C0-C0";
            this.lblCurrTotalPrice.HexBorderColor = "#A0-A0-A0";
            this.lblCurrTotalPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblCurrTotalPrice.HexForeColor = "#69-69-69";
            this.lblCurrTotalPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCurrTotalPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCurrTotalPrice.ImageFromPathFile = "";
            this.lblCurrTotalPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblCurrTotalPrice.Location = new System.Drawing.Point(334, 624);
            this.lblCurrTotalPrice.MaxNumberOfLines = 0;
            this.lblCurrTotalPrice.Multiline = false;
            this.lblCurrTotalPrice.Name = "lblCurrTotalPrice";
            this.lblCurrTotalPrice.Size = new System.Drawing.Size(115, 65);
            this.lblCurrTotalPrice.TabIndex = 18;
            this.lblCurrTotalPrice.Text = "ztControlText2";
            this.lblCurrTotalPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblCurrTotalPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblCurrTotalPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblCurrTotalPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCurrTotalPrice.TextImageSeparator = 0;
            this.lblCurrTotalPrice.Transparent = true;
            this.lblCurrTotalPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblTotalPriceValue
            // 
            this.lblTotalPriceValue.AllowScrolling = false;
            this.lblTotalPriceValue.AutosizeHeightToText = false;
            this.lblTotalPriceValue.AutoSizeToImage = false;
            this.lblTotalPriceValue.AutosizeWidthToText = false;
            this.lblTotalPriceValue.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblTotalPriceValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblTotalPriceValue.HexBackColor = "#C0-C0-C0";
            this.lblTotalPriceValue.HexBorderColor = "#A0-A0-A0";
            this.lblTotalPriceValue.HexDisabledColor = "#A9-A9-A9";
            this.lblTotalPriceValue.HexForeColor = "#69-69-69";
            this.lblTotalPriceValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTotalPriceValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTotalPriceValue.ImageFromPathFile = "";
            this.lblTotalPriceValue.ImageNullColor = System.Drawing.Color.White;
            this.lblTotalPriceValue.Location = new System.Drawing.Point(176, 624);
            this.lblTotalPriceValue.MaxNumberOfLines = 0;
            this.lblTotalPriceValue.Multiline = false;
            this.lblTotalPriceValue.Name = "lblTotalPriceValue";
            this.lblTotalPriceValue.Size = new System.Drawing.Size(115, 65);
            this.lblTotalPriceValue.TabIndex = 17;
            this.lblTotalPriceValue.Text = "ztControlText1";
            this.lblTotalPriceValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblTotalPriceValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblTotalPriceValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblTotalPriceValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTotalPriceValue.TextImageSeparator = 0;
            this.lblTotalPriceValue.Transparent = true;
            this.lblTotalPriceValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.AllowScrolling = false;
            this.lblTotalPrice.AutosizeHeightToText = false;
            this.lblTotalPrice.AutoSizeToImage = false;
            this.lblTotalPrice.AutosizeWidthToText = false;
            this.lblTotalPrice.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblTotalPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblTotalPrice.HexBackColor = "#C0-C0-C0";
            this.lblTotalPrice.HexBorderColor = "#A0-A0-A0";
            this.lblTotalPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblTotalPrice.HexForeColor = "#69-69-69";
            this.lblTotalPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTotalPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblTotalPrice.ImageFromPathFile = "";
            this.lblTotalPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblTotalPrice.Location = new System.Drawing.Point(32, 624);
            this.lblTotalPrice.MaxNumberOfLines = 0;
            this.lblTotalPrice.Multiline = false;
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(115, 65);
            this.lblTotalPrice.TabIndex = 16;
            this.lblTotalPrice.Text = "ztControlText1";
            this.lblTotalPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTotalPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblTotalPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblTotalPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTotalPrice.TextImageSeparator = 0;
            this.lblTotalPrice.Transparent = true;
            this.lblTotalPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblMonthlyTotalPrice
            // 
            this.lblMonthlyTotalPrice.AllowScrolling = false;
            this.lblMonthlyTotalPrice.AutosizeHeightToText = false;
            this.lblMonthlyTotalPrice.AutoSizeToImage = false;
            this.lblMonthlyTotalPrice.AutosizeWidthToText = false;
            this.lblMonthlyTotalPrice.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblMonthlyTotalPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMonthlyTotalPrice.HexBackColor = "#C0-C0-C0";
            this.lblMonthlyTotalPrice.HexBorderColor = "#A0-A0-A0";
            this.lblMonthlyTotalPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblMonthlyTotalPrice.HexForeColor = "#69-69-69";
            this.lblMonthlyTotalPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMonthlyTotalPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonthlyTotalPrice.ImageFromPathFile = "";
            this.lblMonthlyTotalPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblMonthlyTotalPrice.Location = new System.Drawing.Point(334, 695);
            this.lblMonthlyTotalPrice.MaxNumberOfLines = 0;
            this.lblMonthlyTotalPrice.Multiline = false;
            this.lblMonthlyTotalPrice.Name = "lblMonthlyTotalPrice";
            this.lblMonthlyTotalPrice.Size = new System.Drawing.Size(115, 65);
            this.lblMonthlyTotalPrice.TabIndex = 19;
            this.lblMonthlyTotalPrice.Text = "ztControlText2";
            this.lblMonthlyTotalPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblMonthlyTotalPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblMonthlyTotalPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblMonthlyTotalPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMonthlyTotalPrice.TextImageSeparator = 0;
            this.lblMonthlyTotalPrice.Transparent = true;
            this.lblMonthlyTotalPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblMonthlyPriceValue
            // 
            this.lblMonthlyPriceValue.AllowScrolling = false;
            this.lblMonthlyPriceValue.AutosizeHeightToText = false;
            this.lblMonthlyPriceValue.AutoSizeToImage = false;
            this.lblMonthlyPriceValue.AutosizeWidthToText = false;
            this.lblMonthlyPriceValue.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblMonthlyPriceValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMonthlyPriceValue.HexBackColor = "#C0-C0-C0";
            this.lblMonthlyPriceValue.HexBorderColor = "#A0-A0-A0";
            this.lblMonthlyPriceValue.HexDisabledColor = "#A9-A9-A9";
            this.lblMonthlyPriceValue.HexForeColor = "#69-69-69";
            this.lblMonthlyPriceValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMonthlyPriceValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonthlyPriceValue.ImageFromPathFile = "";
            this.lblMonthlyPriceValue.ImageNullColor = System.Drawing.Color.White;
            this.lblMonthlyPriceValue.Location = new System.Drawing.Point(176, 695);
            this.lblMonthlyPriceValue.MaxNumberOfLines = 0;
            this.lblMonthlyPriceValue.Multiline = false;
            this.lblMonthlyPriceValue.Name = "lblMonthlyPriceValue";
            this.lblMonthlyPriceValue.Size = new System.Drawing.Size(115, 65);
            this.lblMonthlyPriceValue.TabIndex = 20;
            this.lblMonthlyPriceValue.Text = "ztControlText1";
            this.lblMonthlyPriceValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblMonthlyPriceValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblMonthlyPriceValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblMonthlyPriceValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMonthlyPriceValue.TextImageSeparator = 0;
            this.lblMonthlyPriceValue.Transparent = true;
            this.lblMonthlyPriceValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblMonthlyPrice
            // 
            this.lblMonthlyPrice.AllowScrolling = false;
            this.lblMonthlyPrice.AutosizeHeightToText = false;
            this.lblMonthlyPrice.AutoSizeToImage = false;
            this.lblMonthlyPrice.AutosizeWidthToText = false;
            this.lblMonthlyPrice.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblMonthlyPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMonthlyPrice.HexBackColor = "#C0-C0-C0";
            this.lblMonthlyPrice.HexBorderColor = "#A0-A0-A0";
            this.lblMonthlyPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblMonthlyPrice.HexForeColor = "#69-69-69";
            this.lblMonthlyPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMonthlyPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblMonthlyPrice.ImageFromPathFile = "";
            this.lblMonthlyPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblMonthlyPrice.Location = new System.Drawing.Point(32, 695);
            this.lblMonthlyPrice.MaxNumberOfLines = 0;
            this.lblMonthlyPrice.Multiline = false;
            this.lblMonthlyPrice.Name = "lblMonthlyPrice";
            this.lblMonthlyPrice.Size = new System.Drawing.Size(115, 65);
            this.lblMonthlyPrice.TabIndex = 21;
            this.lblMonthlyPrice.Text = "ztControlText1";
            this.lblMonthlyPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonthlyPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.lblMonthlyPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblMonthlyPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMonthlyPrice.TextImageSeparator = 0;
            this.lblMonthlyPrice.Transparent = true;
            this.lblMonthlyPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // HM3DisplayWarnings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMonthlyPrice);
            this.Controls.Add(this.lblMonthlyPriceValue);
            this.Controls.Add(this.lblMonthlyTotalPrice);
            this.Controls.Add(this.lblCurrTotalPrice);
            this.Controls.Add(this.lblTotalPriceValue);
            this.Controls.Add(this.lblTotalPrice);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.warningsScrollableList);
            this.Name = "HM3DisplayWarnings";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.warningsScrollableList, 0);
            this.Controls.SetChildIndex(this.btnIgnore, 0);
            this.Controls.SetChildIndex(this.lblTotalPrice, 0);
            this.Controls.SetChildIndex(this.lblTotalPriceValue, 0);
            this.Controls.SetChildIndex(this.lblCurrTotalPrice, 0);
            this.Controls.SetChildIndex(this.lblMonthlyTotalPrice, 0);
            this.Controls.SetChildIndex(this.lblMonthlyPriceValue, 0);
            this.Controls.SetChildIndex(this.lblMonthlyPrice, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTScrollableList warningsScrollableList;
        private ZTGraphicLib.Controls.ZTControlText btnIgnore;
        private ZTGraphicLib.Controls.ZTControlText lblCurrTotalPrice;
        private ZTGraphicLib.Controls.ZTControlText lblTotalPriceValue;
        private ZTGraphicLib.Controls.ZTControlText lblTotalPrice;
        private ZTGraphicLib.Controls.ZTControlText lblMonthlyTotalPrice;
        private ZTGraphicLib.Controls.ZTControlText lblMonthlyPriceValue;
        private ZTGraphicLib.Controls.ZTControlText lblMonthlyPrice;
    }
}
