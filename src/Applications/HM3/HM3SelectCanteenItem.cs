/*
 * A scrollable-list row that shows one HM3Canteen. When the list raises OnLoadData with a canteen,
 * the row shows its icon and the canteen's Description. OnClearData hides the icon and empties the
 * text again. InitializeComponent wires up both handlers, so the constructor must call it before
 * the list passes data to the row.
 */
namespace IxmeTia.Applications.HM3
{
    using System;
    using System.Windows.Forms;
    using IxmeTia.Interfaces.HM3.Classes;
    using CommonUtilities.Localization;
    using ZTGraphicLib.Controls;
    using ZTGraphicLib.GraphicsObjects;

    public class HM3SelectCanteenItem : ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components = null;

        private ZTControlText lblCanteen;
        private ZTGraphicLib.Controls.ZTControl itemImage;

        /// <summary>
        /// Class constructor
        /// </summary>
        public HM3SelectCanteenItem()
        {
            this.InitializeComponent();
        }

        private void HM3SelectCanteenItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Data of any other type, including null, returns at once and leaves the row showing
            // whatever it showed before.
            if ((!(e.DataObject is HM3Canteen))) { return; }
            HM3Canteen canteen = ((HM3Canteen)(e.DataObject));
            // InitializeComponent creates the icon hidden, so it appears only once a canteen has
            // been loaded.
            this.itemImage.Visible = true;
            this.lblCanteen.Text = canteen.Description;
        }

        private void HM3SelectCanteenItem_OnClearData(object sender, System.EventArgs e)
        {
            // Puts the row back in its empty state, so nothing of the canteen loaded before stays
            // on screen.
            this.itemImage.Visible = false;
            this.lblCanteen.Text = string.Empty;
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
            this.lblCanteen = new ZTGraphicLib.Controls.ZTControlText();
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            //
            // lblCanteen
            //
            this.lblCanteen.AllowScrolling = false;
            this.lblCanteen.AutosizeHeightToText = false;
            this.lblCanteen.AutoSizeToImage = false;
            this.lblCanteen.AutosizeWidthToText = false;
            this.lblCanteen.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCanteen.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Normal;
            this.lblCanteen.HexBackColor = "#C0-C0-C0";
            this.lblCanteen.HexBorderColor = "#A0-A0-A0";
            this.lblCanteen.HexDisabledColor = "#A9-A9-A9";
            this.lblCanteen.HexForeColor = "#54-54-54";
            this.lblCanteen.Image = ZTStoredImage.ImageClear;
            this.lblCanteen.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCanteen.ImageFromPathFile = "";
            this.lblCanteen.ImageNullColor = System.Drawing.Color.White;
            this.lblCanteen.Location = new System.Drawing.Point(73, 6);
            this.lblCanteen.Multiline = true;
            this.lblCanteen.Name = "lblCanteen";
            this.lblCanteen.Size = new System.Drawing.Size(454, 68);
            this.lblCanteen.TabIndex = 0;
            this.lblCanteen.Text = "Description";
            this.lblCanteen.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCanteen.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblCanteen.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.lblCanteen.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblCanteen.TextImageSeparator = 0;
            this.lblCanteen.Transparent = true;
            this.lblCanteen.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Position;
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
            // HM3SelectCanteenItem
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblCanteen);
            this.Name = "HM3SelectCanteenItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectCanteenItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectCanteenItem_OnLoadData);
            this.ResumeLayout(false);
        }
    }
}
