/*
 * Shows one menu dish as a scrollable list row with an image, dish text, quantity and price. The
 * constructor builds the controls and reads menu settings once to fix label visibility and price
 * colour. Load and clear events from the list item base then fill the row from an HM3Dish or blank
 * it, so one row can show different records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Applications.HM3;
using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.Applications.HM3
{
    /// <summary>
    /// Collection of controls and functions representing the Menu Dish
    /// for the Select Dish to be displayed in the tray
    /// </summary>
    public class HM3SelectDishItem : ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components;
        private ZTControl itemImage;
        private bool paramShowPrices;
        /// <summary>
        /// Besides showing the quantity label, this picks between two images for a dish whose
        /// visible quantity is above zero.
        /// </summary>
        private bool paramAllowMultipleQuantity;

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

        private ZTControlText lblQuantity;
        private ZTControlText lblPrice;
        private ZTControlText lblDish;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.itemImage = new ZTGraphicLib.Controls.ZTControl();
            this.lblQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.lblPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDish = new ZTGraphicLib.Controls.ZTControlText();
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
            this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.HM3SelectDishItemImageNoQuantity;
            this.itemImage.ImageFromPathFile = "";
            this.itemImage.ImageNullColor = System.Drawing.Color.White;
            this.itemImage.Location = new System.Drawing.Point(3, 7);
            this.itemImage.Name = "itemImage";
            this.itemImage.Size = new System.Drawing.Size(64, 64);
            this.itemImage.TabIndex = 6;
            this.itemImage.Transparent = true;
            this.itemImage.Visible = false;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AllowScrolling = false;
            this.lblQuantity.AutosizeHeightToText = false;
            this.lblQuantity.AutoSizeToImage = false;
            this.lblQuantity.AutosizeWidthToText = false;
            this.lblQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblQuantity.HexBackColor = "#C0-C0-C0";
            this.lblQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblQuantity.HexDisabledColor = "#A9-A9-A9";
            this.lblQuantity.HexForeColor = "#54-54-54";
            this.lblQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblQuantity.ImageFromPathFile = "";
            this.lblQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblQuantity.Location = new System.Drawing.Point(427, 5);
            this.lblQuantity.Multiline = true;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(100, 34);
            this.lblQuantity.TabIndex = 7;
            this.lblQuantity.Text = "Description";
            this.lblQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font4;
            this.lblQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextAboveImage;
            this.lblQuantity.TextImageSeparator = 0;
            this.lblQuantity.Transparent = true;
            this.lblQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrapping;
            // 
            // lblPrice
            // 
            this.lblPrice.AllowScrolling = false;
            this.lblPrice.AutosizeHeightToText = false;
            this.lblPrice.AutoSizeToImage = false;
            this.lblPrice.AutosizeWidthToText = false;
            this.lblPrice.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblPrice.HexBackColor = "#C0-C0-C0";
            this.lblPrice.HexBorderColor = "#A0-A0-A0";
            this.lblPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblPrice.HexForeColor = "#54-54-54";
            this.lblPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblPrice.ImageFromPathFile = "";
            this.lblPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(424, 37);
            this.lblPrice.Multiline = true;
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(100, 34);
            this.lblPrice.TabIndex = 8;
            this.lblPrice.Text = "Description";
            this.lblPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font4;
            this.lblPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialMT;
            this.lblPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextAboveImage;
            this.lblPrice.TextImageSeparator = 0;
            this.lblPrice.Transparent = true;
            this.lblPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrapping;
            // 
            // lblDish
            // 
            this.lblDish.AllowScrolling = false;
            this.lblDish.AutosizeHeightToText = false;
            this.lblDish.AutoSizeToImage = false;
            this.lblDish.AutosizeWidthToText = false;
            this.lblDish.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDish.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDish.HexBackColor = "#C0-C0-C0";
            this.lblDish.HexBorderColor = "#A0-A0-A0";
            this.lblDish.HexDisabledColor = "#A9-A9-A9";
            this.lblDish.HexForeColor = "#54-54-54";
            this.lblDish.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDish.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDish.ImageFromPathFile = "";
            this.lblDish.ImageNullColor = System.Drawing.Color.White;
            this.lblDish.Location = new System.Drawing.Point(73, 45);
            this.lblDish.Multiline = true;
            this.lblDish.Name = "lblDish";
            this.lblDish.Size = new System.Drawing.Size(345, 33);
            this.lblDish.TabIndex = 9;
            this.lblDish.Text = "Description";
            this.lblDish.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDish.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font3;
            this.lblDish.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialMT;
            this.lblDish.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextAboveImage;
            this.lblDish.TextImageSeparator = 0;
            this.lblDish.Transparent = true;
            this.lblDish.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.TokenizeWord;
            this.lblDish.MaxNumberOfLines = 3;
            // 
            // HM3SelectDishItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.itemImage);
            this.Controls.Add(this.lblDish);
            this.Name = "HM3SelectDishItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3SelectDishItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3SelectDishItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        public HM3SelectDishItem()
        {
            InitializeComponent();

            paramShowPrices = Configuration.GetValueAsBool(SectionDef.MENU, ParamDef.MENU_DISPLAY_DISH_PRICE);
            paramAllowMultipleQuantity = Configuration.GetValueAsBool(SectionDef.MENU, ParamDef.MENU_ALLOW_QUANTITY_SELECTOR);

            this.lblPrice.Visible = this.paramShowPrices;
            this.lblPrice.HexForeColor = Configuration.GetValue(SectionDef.COLORS, ParamDef.HEX_COLOR_PRICE);
            this.lblQuantity.Visible = this.paramAllowMultipleQuantity;
        }

        /// <summary>
        /// Blanks the row and hides the image so a reused row shows no stale data; label visibility
        /// set by the constructor is left alone.
        /// </summary>
        void HM3SelectDishItem_OnClearData(object sender, EventArgs e)
        {
            this.itemImage.Visible = false;
            this.lblDish.Text = String.Empty;
            this.lblQuantity.Text = String.Empty;
            this.lblPrice.Text = String.Empty;
        }

        void HM3SelectDishItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Any other data object leaves the row untouched, keeping whatever it showed before.
            if (!(e.DataObject is HM3Dish))
            {
                return;
            }

            HM3Dish record = e.DataObject as HM3Dish;

            this.itemImage.Visible = true;

            // A quantity of zero or below uses the no-quantity image, the same one set at design
            // time; for example, a quantity of 2 with the selector on uses the alternate image.
            if (record.VisibleQuantity > 0)
            {
                if(paramAllowMultipleQuantity)
                {
                    this.itemImage.Image = ZTStoredImage.HM3SelectDishItemImageQuantityAlt;
                }
                else
                {
                    this.itemImage.Image = ZTStoredImage.HM3SelectDishItemImageQuantity;
                }
            }
            else
                this.itemImage.Image = ZTStoredImage.HM3SelectDishItemImageNoQuantity;

            // Texts are set even when a label is hidden by configuration, so only visibility
            // depends on the settings.
            this.lblQuantity.Text = record.DisplayQuantity();

            this.lblPrice.Text = record.DisplayPrice();

            this.lblDish.Text = record.DishDescription;
        }
    }
}
