namespace IxmeTia.Applications.HM3
{
    partial class HM3ReservationCountersDishesUI
    {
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
            this.countersDishesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.btnPrint = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderSx
            // 
            this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.x50;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // countersDishesScrollableList
            // 
            this.countersDishesScrollableList.AllowScrolling = false;
            this.countersDishesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.countersDishesScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.countersDishesScrollableList.ColumnLabels = null;
            this.countersDishesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.countersDishesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Date;
            this.countersDishesScrollableList.DefaultGroupFieldFormat = null;
            this.countersDishesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.x70;
            this.countersDishesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ListBlockTitle;
            this.countersDishesScrollableList.GroupByField = "";
            this.countersDishesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.x30;
            this.countersDishesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ListBlockText;
            this.countersDishesScrollableList.HeaderHexForeColor = null;
            this.countersDishesScrollableList.HexBackColor = "#C0-C0-C0";
            this.countersDishesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.countersDishesScrollableList.Location = new System.Drawing.Point(48, 249);
            this.countersDishesScrollableList.Name = "countersDishesScrollableList";
            this.countersDishesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.countersDishesScrollableList.ShowHeader = false;
            this.countersDishesScrollableList.Size = new System.Drawing.Size(417, 408);
            this.countersDishesScrollableList.TabIndex = 3;
            this.countersDishesScrollableList.Transparent = true;
            // 
            // btnPrint
            // 
            this.btnPrint.AllowScrolling = false;
            this.btnPrint.AutosizeHeightToText = false;
            this.btnPrint.AutoSizeToImage = false;
            this.btnPrint.AutosizeWidthToText = false;
            this.btnPrint.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnPrint.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.btnPrint.HexBackColor = "#D7-D7-D7";
            this.btnPrint.HexBorderColor = "#A0-A0-A0";
            this.btnPrint.HexDisabledColor = "#A9-A9-A9";
            this.btnPrint.HexForeColor = "#54-54-54";
            this.btnPrint.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnPrint.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnPrint.ImageFromPathFile = "";
            this.btnPrint.ImageNullColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(171, 788);
            this.btnPrint.MaxNumberOfLines = 0;
            this.btnPrint.Multiline = false;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(175, 72);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "ztButton1";
            this.btnPrint.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnPrint.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.x70;
            this.btnPrint.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ListBlockTitle;
            this.btnPrint.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.btnPrint.TextImageSeparator = 0;
            this.btnPrint.Transparent = false;
            this.btnPrint.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.CharacterWrap;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // HM3ReservationCountersDishesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(106F, 106F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.countersDishesScrollableList);
            this.Name = "HM3ReservationCountersDishesUI";
            this.Controls.SetChildIndex(this.countersDishesScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTScrollableList countersDishesScrollableList;
        private ZTGraphicLib.Controls.ZTControlText btnPrint;
    }
}
