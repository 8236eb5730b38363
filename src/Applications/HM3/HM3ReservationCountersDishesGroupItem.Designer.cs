namespace IxmeTia.Applications.HM3
{
    public partial class HM3ReservationCountersDishesGroupItem
    {
        #region Component Designer generated code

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

        ZTGraphicLib.Controls.ZTControlText lblGroupItem;

        private void InitializeComponent()
        {
            lblGroupItem = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblGroupItem
            // 
            lblGroupItem.AllowScrolling = false;
            lblGroupItem.AutosizeHeightToText = false;
            lblGroupItem.AutoSizeToImage = false;
            lblGroupItem.AutosizeWidthToText = false;
            lblGroupItem.BorderThickness = new int[] { 0, 0, 0, 0 };
            lblGroupItem.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            lblGroupItem.HexBackColor = "#C0-C0-C0";
            lblGroupItem.HexBorderColor = "#A0-A0-A0";
            lblGroupItem.HexDisabledColor = "#A9-A9-A9";
            lblGroupItem.HexForeColor = "#54-54-54";
            lblGroupItem.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            lblGroupItem.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            lblGroupItem.ImageFromPathFile = "";
            lblGroupItem.ImageNullColor = System.Drawing.Color.White;
            lblGroupItem.Location = new System.Drawing.Point(73, 6);
            lblGroupItem.Multiline = true;
            lblGroupItem.Name = "lblGroupItem";
            lblGroupItem.Size = new System.Drawing.Size(443, 68);
            lblGroupItem.TabIndex = 0;
            lblGroupItem.Text = "Type description";
            lblGroupItem.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            lblGroupItem.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Document;
            lblGroupItem.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            lblGroupItem.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            lblGroupItem.TextImageSeparator = 0;
            lblGroupItem.Transparent = true;
            lblGroupItem.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.AutoSize;
            // 
            // HM3SelectTypeGroupItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(lblGroupItem);
            this.Name = "HM3SelectTypeGroupItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3ReservationCountersDishesGroupItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListGroup.LoadDataEventHandler(this.HM3ReservationCountersDishesGroupItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
