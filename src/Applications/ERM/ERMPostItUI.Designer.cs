namespace IxmeTia.Applications.ERM
{
    partial class ERMPostItUI
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.postItScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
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
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // postItScrollableList
            // 
            this.postItScrollableList.AllowScrolling = false;
            this.postItScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NONE;
            this.postItScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.postItScrollableList.ColumnLabels = null;
            this.postItScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.ddmmyyyy;
            this.postItScrollableList.GroupByField = "";
            this.postItScrollableList.DefaultGroupFieldFormat = null;
            this.postItScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.postItScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.extra_small;
            this.postItScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.postItScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.postItScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.postItScrollableList.HeaderHexForeColor = null;
            this.postItScrollableList.HexBackColor = "#C0-C0-C0";
            this.postItScrollableList.HexBorderColor = "#A0-A0-A0";
            this.postItScrollableList.Location = new System.Drawing.Point(44, 151);
            this.postItScrollableList.Name = "postItScrollableList";
            this.postItScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.VERTICAL;
            this.postItScrollableList.ShowHeader = false;
            this.postItScrollableList.Size = new System.Drawing.Size(582, 457);
            this.postItScrollableList.TabIndex = 3;
            this.postItScrollableList.Transparent = true;
            this.postItScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.postItScrollableList_ItemClicked);
            // 
            // ERMPostItUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.postItScrollableList);
            this.Name = "ERMPostItUI";
            this.Size = new System.Drawing.Size(669, 782);
            this.Controls.SetChildIndex(this.postItScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ZTGraphicLib.Controls.ZTScrollableList postItScrollableList;
    }
}
