using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTConfiguration;

namespace IxmeTia.Applications.GTL
{
    public partial class GTLTransactionReviewItem : ZTScrollableListItem
    {
        private IContainer components = null;
        private ZTControlText lblCaption;
        private ZTControlText lblDescription;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCaption = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDescription = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutosizeHeightToText = false;
            this.lblCaption.AutoSizeToImage = false;
            this.lblCaption.AutosizeWidthToText = false;
            ZTGraphicLib.Controls.ZTControlText ztControlText1 = this.lblCaption;
            int[] i1 = new int[4];
            ztControlText1.BorderThickness = i1;
            this.lblCaption.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndTextLeft;
            this.lblCaption.HexBackColor = "#C0-C0-C0";
            this.lblCaption.HexBorderColor = "#A0-A0-A0";
            this.lblCaption.HexDisabledColor = "#A9-A9-A9";
            this.lblCaption.HexForeColor = "#54-54-54";
            this.lblCaption.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.StoredImage1;
            this.lblCaption.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaption.ImageFromPathFile = "";
            this.lblCaption.ImageNullColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Multiline = false;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(394, 45);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "ztControlText1";
            this.lblCaption.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaption.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimension5;
            this.lblCaption.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCaption.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblCaption.TextImageSeparator = 0;
            this.lblCaption.Transparent = true;
            this.lblCaption.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblDescription
            // 
            this.lblDescription.AutosizeHeightToText = false;
            this.lblDescription.AutoSizeToImage = false;
            this.lblDescription.AutosizeWidthToText = false;
            ZTGraphicLib.Controls.ZTControlText ztControlText2 = this.lblDescription;
            int[] i2 = new int[4];
            ztControlText2.BorderThickness = i2;
            this.lblDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndTextLeft;
            this.lblDescription.HexBackColor = "#C0-C0-C0";
            this.lblDescription.HexBorderColor = "#A0-A0-A0";
            this.lblDescription.HexDisabledColor = "#A9-A9-A9";
            this.lblDescription.HexForeColor = "#54-54-54";
            this.lblDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.StoredImage1;
            this.lblDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescription.ImageFromPathFile = "";
            this.lblDescription.ImageNullColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(3, 54);
            this.lblDescription.Multiline = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(394, 45);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "ztControlText1";
            this.lblDescription.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimension4;
            this.lblDescription.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblDescription.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDescription.TextImageSeparator = 0;
            this.lblDescription.Transparent = true;
            this.lblDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Word;
            // 
            // GTLTransactionReviewItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCaption);
            this.Name = "GTLTransactionReviewItem";
            this.Size = new System.Drawing.Size(400, 103);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.GTLTransactionReviewItem_OnLoadData);
            this.OnClearData += new System.EventHandler(this.GTLTransactionReviewItem_OnClearData);
            this.ResumeLayout(false);

        }
    }
}
