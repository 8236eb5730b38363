/*
 * A scrollable-list row that shows one DateTime. It has the same layout and the same load and
 * clear cycle as the canteen row. On OnLoadData, the date is formatted through
 * Localize.GetLocalizedDateTime with the Complete format and the icon is revealed. On OnClearData,
 * the icon is hidden and the text is emptied. The constructor calls InitializeComponent, which
 * registers both handlers.
 */
namespace IxmeTia.Applications.HM3
{
    using System;
    using System.Windows.Forms;
    using IxmeTia.Interfaces.HM3.Classes;
    using CommonUtilities.Localization;
    using ZTGraphicLib.Controls;
    using ZTGraphicLib.GraphicsObjects;

    public class HM3SelectDateItem : ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components = null;
        private ZTControlText lblDate;
        private ZTControl itemImage;

        /// <summary>
        /// Class constructor
        /// </summary>
        public HM3SelectDateItem()
        {
            this.InitializeComponent();
        }

        private void HM3SelectDateItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Because DateTime is a value type, this check also rejects a null DataObject, and the
            // row then keeps its earlier content.
            if ((!(e.DataObject is System.DateTime))) { return; }
            System.DateTime date = ((System.DateTime)(e.DataObject));
            this.itemImage.Visible = true;
            // The localization helper, not this row, decides how the date is written.
            this.lblDate.Text = Localize.GetLocalizedDateTime(date, DateTimeFormat.Complete);          
        }

        private void HM3SelectDateItem_OnClearData(object sender, System.EventArgs e)
        {
            // The icon is created hidden, so clearing returns the row to the look it had before
            // any data was loaded.
            this.itemImage.Visible = false;
            this.lblDate.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            //
            // lblDate
            //
            this.lblDate.AllowScrolling = false;
            this.lblDate.AutosizeHeightToText = false;
            this.lblDate.AutoSizeToImage = false;
            this.lblDate.AutosizeWidthToText = false;
            this.lblDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Normal;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#A9-A9-A9";
            this.lblDate.HexForeColor = "#54-54-54";
            this.lblDate.Image = ZTStoredImage.ImageClear;
            this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(73, 6);
            this.lblDate.Multiline = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(454, 68);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Description";
            this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Position;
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
            this.itemImage.Image = ZTStoredImage.calendar;
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(3, 7);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(64, 64);
            this.itemImage.TabIndex = 6;
            this.itemImage.Transparent = true;
            this.itemImage.Visible = false;
            //
            // HM3SelectDateItem
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblDate);
            this.Name = "HM3SelectDateItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectDateItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectDateItem_OnLoadData);
            this.ResumeLayout(false);
        }
    }
}
