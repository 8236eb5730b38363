using IxmeTia.Interfaces.HRW.Classes;

namespace IxmeTia.Applications.HRW
{
    partial class HRWJustificationItem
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
        private void InitializeComponent() {
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.justificationText = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // itemImage
            // 
            this.itemImage.AllowScrolling = false;
            this.itemImage.AutoSizeToImage = false;
            this.itemImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.itemImage.HexBackColor = "#C0-C0-C0";
            this.itemImage.HexBorderColor = "#A0-A0-A0";
            this.itemImage.HexDisabledColor = "#A9-A9-A9";
            this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.JustificationImage;
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(15, 12);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(65, 65);
            this.itemImage.TabIndex = 0;
            this.itemImage.Transparent = true;
            // 
            // justificationText
            // 
            this.justificationText.AllowScrolling = false;
            this.justificationText.AutosizeHeightToText = false;
            this.justificationText.AutoSizeToImage = false;
            this.justificationText.AutosizeWidthToText = false;
            this.justificationText.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.justificationText.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.justificationText.HexBackColor = "#C0-C0-C0";
            this.justificationText.HexBorderColor = "#A0-A0-A0";
            this.justificationText.HexDisabledColor = "#A9-A9-A9";
            this.justificationText.HexForeColor = "#54-54-54";
            this.justificationText.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.justificationText.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.justificationText.ImageFromPathFile = "";
            this.justificationText.ImageNullColor = System.Drawing.Color.White;
            this.justificationText.Location = new System.Drawing.Point(88, 7);
            this.justificationText.Multiline = false;
            this.justificationText.Name = "justificationText";
            this.justificationText.Size = new System.Drawing.Size(341, 70);
            this.justificationText.TabIndex = 1;
            this.justificationText.Text = "ztLabel1";
            this.justificationText.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.justificationText.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XLarge;
            this.justificationText.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Calibri;
            this.justificationText.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.justificationText.TextImageSeparator = 0;
            this.justificationText.Transparent = true;
            this.justificationText.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Word;
            // 
            // HRWJustificationItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.justificationText);
            this.Controls.Add(this.itemImage);
            this.Name = "HRWJustificationItem";
            this.Size = new System.Drawing.Size(458, 95);
            this.OnClearData += new System.EventHandler(this.HRWJustificationItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HRWJustificationItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText justificationText;
        private ZTGraphicLib.Controls.ZTControl itemImage;
    }
}
