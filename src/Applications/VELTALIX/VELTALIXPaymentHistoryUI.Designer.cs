namespace IxmeTia.Applications.VELTALIX
{
    partial class VELTALIXPaymentHistoryUI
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
            this.paymentHistoryScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerCtrl
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            //
            // lblWindowTitle
            //
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // paymentHistoryScrollableList
            // 
            this.paymentHistoryScrollableList.AllowScrolling = false;
            this.paymentHistoryScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ALPHA;
            this.paymentHistoryScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.paymentHistoryScrollableList.ColumnLabels = null;
            this.paymentHistoryScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DEFAULT;
            this.paymentHistoryScrollableList.GroupByField = "";
            this.paymentHistoryScrollableList.DefaultGroupFieldFormat = null;
            this.paymentHistoryScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.paymentHistoryScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.LARGE;
            this.paymentHistoryScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.F_ARIAL;
            this.paymentHistoryScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.NORMAL;
            this.paymentHistoryScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.F_BOOKANTIQUA;
            this.paymentHistoryScrollableList.HeaderHexForeColor = null;
            this.paymentHistoryScrollableList.HexBackColor = "#C0-C0-C0";
            this.paymentHistoryScrollableList.HexBorderColor = "#A0-A0-A0";
            this.paymentHistoryScrollableList.Location = new System.Drawing.Point(3, 189);
            this.paymentHistoryScrollableList.Name = "paymentHistoryScrollableList";
            this.paymentHistoryScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.NO_SCROLL;
            this.paymentHistoryScrollableList.ShowHeader = false;
            this.paymentHistoryScrollableList.Size = new System.Drawing.Size(439, 352);
            this.paymentHistoryScrollableList.TabIndex = 6;
            this.paymentHistoryScrollableList.Transparent = true;

            // 
            // VELTALIXPaymentHistoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.paymentHistoryScrollableList);
            this.Name = "VELTALIXPaymentHistoryUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.paymentHistoryScrollableList, 0);            
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTScrollableList paymentHistoryScrollableList;
    }
}
