using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HM3
{
    partial class HM3ReservationCountersDishesItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.lblDishDesc = new ZTGraphicLib.Controls.ZTControlText();
            this.lblQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblDishDesc
            // 
            this.lblDishDesc.AllowScrolling = false;
            this.lblDishDesc.AutosizeHeightToText = false;
            this.lblDishDesc.AutoSizeToImage = false;
            this.lblDishDesc.AutosizeWidthToText = false;
            this.lblDishDesc.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDishDesc.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.PaintImageAndText;
            this.lblDishDesc.HexBackColor = "#C0-C0-C0";
            this.lblDishDesc.HexBorderColor = "#A0-A0-A0";
            this.lblDishDesc.HexDisabledColor = "#A9-A9-A9";
            this.lblDishDesc.HexForeColor = "#54-54-54";
            this.lblDishDesc.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NULL;
            this.lblDishDesc.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDishDesc.ImageFromPathFile = "";
            this.lblDishDesc.ImageNullColor = System.Drawing.Color.White;
            this.lblDishDesc.Location = new System.Drawing.Point(3, 6);
            this.lblDishDesc.MaxNumberOfLines = 0;
            this.lblDishDesc.Multiline = true;
            this.lblDishDesc.Name = "lblDishDesc";
            this.lblDishDesc.Size = new System.Drawing.Size(346, 68);
            this.lblDishDesc.TabIndex = 0;
            this.lblDishDesc.Text = "Description";
            this.lblDishDesc.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDishDesc.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXL;
            this.lblDishDesc.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.HelveticaOneRegular;
            this.lblDishDesc.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDishDesc.TextImageSeparator = 0;
            this.lblDishDesc.Transparent = true;
            this.lblDishDesc.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.OnSpace;
            this.lblDishDesc.MaxNumberOfLines = 2;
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
            this.lblQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.PaintImageAndText;
            this.lblQuantity.HexBackColor = "#C0-C0-C0";
            this.lblQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblQuantity.HexDisabledColor = "#A9-A9-A9";
            this.lblQuantity.HexForeColor = "#54-54-54";
            this.lblQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NULL;
            this.lblQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblQuantity.ImageFromPathFile = "";
            this.lblQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblQuantity.Location = new System.Drawing.Point(406, 3);
            this.lblQuantity.MaxNumberOfLines = 0;
            this.lblQuantity.Multiline = true;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(121, 68);
            this.lblQuantity.TabIndex = 7;
            this.lblQuantity.Text = "Description";
            this.lblQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XXL;
            this.lblQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.HelveticaOneRegular;
            this.lblQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblQuantity.TextImageSeparator = 0;
            this.lblQuantity.Transparent = true;
            this.lblQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Unset;
            // 
            // HM3ReservationCountersDishesItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblDishDesc);
            this.Name = "HM3ReservationCountersDishesItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.HM3ReservationCountersDishesItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HM3ReservationCountersDishesItem_OnLoadData);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTControlText lblDishDesc;
        private ZTControlText lblQuantity;
    }
}
