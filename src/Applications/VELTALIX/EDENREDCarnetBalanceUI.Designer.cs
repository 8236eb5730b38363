namespace IxmeTia.Applications.VELTALIX
{
    partial class EDENREDCarnetBalanceUI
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
            this.carnetBalanceScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // carnetBalanceScrollableList
            // 
            this.carnetBalanceScrollableList.AllowScrolling = false;
            this.carnetBalanceScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.carnetBalanceScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.carnetBalanceScrollableList.ColumnLabels = null;
            this.carnetBalanceScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.ddmmyyyy;
            this.carnetBalanceScrollableList.GroupByField = "";
            this.carnetBalanceScrollableList.DefaultGroupFieldFormat = null;
            this.carnetBalanceScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.carnetBalanceScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SmallLowerFontSize;
            this.carnetBalanceScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.carnetBalanceScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SmallestFontSize;
            this.carnetBalanceScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.carnetBalanceScrollableList.HeaderHexForeColor = null;
            this.carnetBalanceScrollableList.HexBackColor = "#C0-C0-C0";
            this.carnetBalanceScrollableList.HexBorderColor = "#A0-A0-A0";
            this.carnetBalanceScrollableList.Location = new System.Drawing.Point(3, 189);
            this.carnetBalanceScrollableList.Name = "carnetBalanceScrollableList";
            this.carnetBalanceScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.VerticalScroll;
            this.carnetBalanceScrollableList.ShowHeader = false;
            this.carnetBalanceScrollableList.Size = new System.Drawing.Size(439, 352);
            this.carnetBalanceScrollableList.TabIndex = 6;
            this.carnetBalanceScrollableList.Transparent = true;
            // 
            // EDENREDCarnetBalanceUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.carnetBalanceScrollableList);
            this.Name = "EDENREDCarnetBalanceUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.carnetBalanceScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTScrollableList carnetBalanceScrollableList;
    }
}
