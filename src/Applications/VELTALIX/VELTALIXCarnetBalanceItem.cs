#region Using Directives

using CommonUtilities.Localization;

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using IxmeTia.Interfaces.Edenred.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.Dialogs;
using ZTGraphicLib.Menu;

#endregion

namespace IxmeTia.Applications.VELTALIX
{
    public class VELTALIXCarnetBalanceItem : ZTScrollableListItem 
    {
        private System.ComponentModel.IContainer components;

        private ZTControlText carnetQuantity;
        private ZTControlText carnetExpirationTimer;
        private ZTControlText carnetValue;
        private ZTControlText carnetExpirationDate;
        private ZTControlText lblQuantity;
        private ZTControlText lblValue;
        private ZTControlText lblExpirationDate;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.carnetQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.carnetExpirationTimer = new ZTGraphicLib.Controls.ZTControlText();
            this.carnetValue = new ZTGraphicLib.Controls.ZTControlText();
            this.carnetExpirationDate = new ZTGraphicLib.Controls.ZTControlText();
            this.lblQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.lblValue = new ZTGraphicLib.Controls.ZTControlText();
            this.lblExpirationDate = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // carnetQuantity
            // 
            this.carnetQuantity.AllowScrolling = false;
            this.carnetQuantity.AutosizeHeightToText = false;
            this.carnetQuantity.AutoSizeToImage = false;
            this.carnetQuantity.AutosizeWidthToText = false;
            this.carnetQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.carnetQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.carnetQuantity.HexBackColor = "#C0-C0-C0";
            this.carnetQuantity.HexBorderColor = "#A0-A0-A0";
            this.carnetQuantity.HexDisabledColor = "#A9-A9-A9";
            this.carnetQuantity.HexForeColor = "#54-54-54";
            this.carnetQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.carnetQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.carnetQuantity.ImageFromPathFile = "";
            this.carnetQuantity.ImageNullColor = System.Drawing.Color.White;
            this.carnetQuantity.Location = new System.Drawing.Point(3, 59);
            this.carnetQuantity.Multiline = false;
            this.carnetQuantity.Name = "carnetQuantity";
            this.carnetQuantity.Size = new System.Drawing.Size(173, 51);
            this.carnetQuantity.TabIndex = 3;
            this.carnetQuantity.Text = "ztLabel1";
            this.carnetQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.carnetQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.carnetQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.carnetQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.carnetQuantity.TextImageSeparator = 0;
            this.carnetQuantity.Transparent = true;
            this.carnetQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // carnetExpirationTimer
            // 
            this.carnetExpirationTimer.AllowScrolling = false;
            this.carnetExpirationTimer.AutosizeHeightToText = false;
            this.carnetExpirationTimer.AutoSizeToImage = false;
            this.carnetExpirationTimer.AutosizeWidthToText = false;
            this.carnetExpirationTimer.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.carnetExpirationTimer.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.carnetExpirationTimer.HexBackColor = "#C0-C0-C0";
            this.carnetExpirationTimer.HexBorderColor = "#A0-A0-A0";
            this.carnetExpirationTimer.HexDisabledColor = "#A9-A9-A9";
            this.carnetExpirationTimer.HexForeColor = "#54-54-54";
            this.carnetExpirationTimer.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.carnetExpirationTimer.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.carnetExpirationTimer.ImageFromPathFile = "";
            this.carnetExpirationTimer.ImageNullColor = System.Drawing.Color.White;
            this.carnetExpirationTimer.Location = new System.Drawing.Point(182, 59);
            this.carnetExpirationTimer.Multiline = false;
            this.carnetExpirationTimer.Name = "carnetExpirationTimer";
            this.carnetExpirationTimer.Size = new System.Drawing.Size(173, 51);
            this.carnetExpirationTimer.TabIndex = 4;
            this.carnetExpirationTimer.Text = "ztLabel1";
            this.carnetExpirationTimer.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.carnetExpirationTimer.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.carnetExpirationTimer.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.carnetExpirationTimer.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.carnetExpirationTimer.TextImageSeparator = 0;
            this.carnetExpirationTimer.Transparent = true;
            this.carnetExpirationTimer.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // carnetValue
            // 
            this.carnetValue.AllowScrolling = false;
            this.carnetValue.AutosizeHeightToText = false;
            this.carnetValue.AutoSizeToImage = false;
            this.carnetValue.AutosizeWidthToText = false;
            this.carnetValue.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.carnetValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.carnetValue.HexBackColor = "#C0-C0-C0";
            this.carnetValue.HexBorderColor = "#A0-A0-A0";
            this.carnetValue.HexDisabledColor = "#A9-A9-A9";
            this.carnetValue.HexForeColor = "#54-54-54";
            this.carnetValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.carnetValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.carnetValue.ImageFromPathFile = "";
            this.carnetValue.ImageNullColor = System.Drawing.Color.White;
            this.carnetValue.Location = new System.Drawing.Point(0, 116);
            this.carnetValue.Multiline = false;
            this.carnetValue.Name = "carnetValue";
            this.carnetValue.Size = new System.Drawing.Size(194, 51);
            this.carnetValue.TabIndex = 5;
            this.carnetValue.Text = "ztLabel1";
            this.carnetValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.carnetValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.carnetValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.carnetValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.carnetValue.TextImageSeparator = 0;
            this.carnetValue.Transparent = true;
            this.carnetValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // carnetExpirationDate
            // 
            this.carnetExpirationDate.AllowScrolling = false;
            this.carnetExpirationDate.AutosizeHeightToText = false;
            this.carnetExpirationDate.AutoSizeToImage = false;
            this.carnetExpirationDate.AutosizeWidthToText = false;
            this.carnetExpirationDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.carnetExpirationDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.carnetExpirationDate.HexBackColor = "#C0-C0-C0";
            this.carnetExpirationDate.HexBorderColor = "#A0-A0-A0";
            this.carnetExpirationDate.HexDisabledColor = "#A9-A9-A9";
            this.carnetExpirationDate.HexForeColor = "#54-54-54";
            this.carnetExpirationDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.carnetExpirationDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.carnetExpirationDate.ImageFromPathFile = "";
            this.carnetExpirationDate.ImageNullColor = System.Drawing.Color.White;
            this.carnetExpirationDate.Location = new System.Drawing.Point(200, 116);
            this.carnetExpirationDate.Multiline = false;
            this.carnetExpirationDate.Name = "carnetExpirationDate";
            this.carnetExpirationDate.Size = new System.Drawing.Size(194, 51);
            this.carnetExpirationDate.TabIndex = 6;
            this.carnetExpirationDate.Text = "ztLabel1";
            this.carnetExpirationDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.carnetExpirationDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.carnetExpirationDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.carnetExpirationDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.carnetExpirationDate.TextImageSeparator = 0;
            this.carnetExpirationDate.Transparent = true;
            this.carnetExpirationDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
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
            this.lblQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.lblQuantity.HexBackColor = "#C0-C0-C0";
            this.lblQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblQuantity.HexDisabledColor = "#A9-A9-A9";
            this.lblQuantity.HexForeColor = "#54-54-54";
            this.lblQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.lblQuantity.ImageFromPathFile = "";
            this.lblQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblQuantity.Location = new System.Drawing.Point(140, 2);
            this.lblQuantity.Multiline = false;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(134, 51);
            this.lblQuantity.TabIndex = 7;
            this.lblQuantity.Text = "ztLabel1";
            this.lblQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.lblQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblQuantity.TextImageSeparator = 0;
            this.lblQuantity.Transparent = true;
            this.lblQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblValue
            // 
            this.lblValue.AllowScrolling = false;
            this.lblValue.AutosizeHeightToText = false;
            this.lblValue.AutoSizeToImage = false;
            this.lblValue.AutosizeWidthToText = false;
            this.lblValue.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.lblValue.HexBackColor = "#C0-C0-C0";
            this.lblValue.HexBorderColor = "#A0-A0-A0";
            this.lblValue.HexDisabledColor = "#A9-A9-A9";
            this.lblValue.HexForeColor = "#54-54-54";
            this.lblValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.lblValue.ImageFromPathFile = "";
            this.lblValue.ImageNullColor = System.Drawing.Color.White;
            this.lblValue.Location = new System.Drawing.Point(0, 173);
            this.lblValue.Multiline = false;
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(134, 51);
            this.lblValue.TabIndex = 9;
            this.lblValue.Text = "ztLabel1";
            this.lblValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.lblValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblValue.TextImageSeparator = 0;
            this.lblValue.Transparent = true;
            this.lblValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AllowScrolling = false;
            this.lblExpirationDate.AutosizeHeightToText = false;
            this.lblExpirationDate.AutoSizeToImage = false;
            this.lblExpirationDate.AutosizeWidthToText = false;
            this.lblExpirationDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblExpirationDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.lblExpirationDate.HexBackColor = "#C0-C0-C0";
            this.lblExpirationDate.HexBorderColor = "#A0-A0-A0";
            this.lblExpirationDate.HexDisabledColor = "#A9-A9-A9";
            this.lblExpirationDate.HexForeColor = "#54-54-54";
            this.lblExpirationDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblExpirationDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopRight;
            this.lblExpirationDate.ImageFromPathFile = "";
            this.lblExpirationDate.ImageNullColor = System.Drawing.Color.White;
            this.lblExpirationDate.Location = new System.Drawing.Point(140, 173);
            this.lblExpirationDate.Multiline = false;
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(134, 51);
            this.lblExpirationDate.TabIndex = 10;
            this.lblExpirationDate.Text = "ztLabel1";
            this.lblExpirationDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblExpirationDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large1;
            this.lblExpirationDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblExpirationDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblExpirationDate.TextImageSeparator = 0;
            this.lblExpirationDate.Transparent = true;
            this.lblExpirationDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // VELTALIXCarnetBalanceItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.carnetExpirationDate);
            this.Controls.Add(this.carnetValue);
            this.Controls.Add(this.carnetExpirationTimer);
            this.Controls.Add(this.carnetQuantity);
            this.Name = "VELTALIXCarnetBalanceItem";
            this.Size = new System.Drawing.Size(458, 233);
            this.OnClearData += new System.EventHandler(this.VELTALIXCarnetBalanceItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.VELTALIXCarnetBalanceItem_OnLoadData);
            this.ResumeLayout(false);
        }

        public VELTALIXCarnetBalanceItem()
        {
            this.InitializeComponent();

            // Caption colours come from configuration and are applied after InitializeComponent,
            // which would otherwise reset them to the designer grey.
            lblValue.HexForeColor =
                Configuration.GetValue(SectionDef.OPERATION_EXECUTION_INFO, ParamDef.VELTALIX_CARNET_VALUES_FIELDS_COLOR);

            lblExpirationDate.HexForeColor =
                Configuration.GetValue(SectionDef.OPERATION_EXECUTION_INFO, ParamDef.VELTALIX_CARNET_VALUES_FIELDS_COLOR);

            lblQuantity.HexForeColor =
                Configuration.GetValue(SectionDef.OPERATION_EXECUTION_INFO, ParamDef.VELTALIX_CARNET_VALUES_FIELDS_COLOR);
        }

        /// <summary>
        /// Maps months left to a countdown colour: 1, 2 and 3 months get their own colours. Every
        /// other value, including 0, negative and anything above 3, falls to the default.
        /// </summary>
        private string GetExpirationPeriodColor(int _validityMonths)
        {
            switch (_validityMonths)
            {
                case 1:
                    return "#E5-14-00";
                case 2:
                    return "#FA-68-00";
                case 3:
                    return "#F0-A3-0A";
                default:
                    return "#60-A9-17";
            }
        }

        /// <summary>
        /// Only the fourth entry of the thickness array is set (10), giving the captions a coloured
        /// side line. OnClearData sets it back to zero so a reused row shows no stale line.
        /// </summary>
        private void SetLeftLineColor(string _colorBorder)
        {
            lblValue.BorderThickness = new int[] { 0, 0, 0, 10 };
            lblValue.HexBorderColor = _colorBorder;

            lblExpirationDate.BorderThickness = new int[] { 0, 0, 0, 10 };
            lblExpirationDate.HexBorderColor = _colorBorder;

            lblQuantity.BorderThickness = new int[] { 0, 0, 0, 10 };
            lblQuantity.HexBorderColor = _colorBorder;
        }

        private void VELTALIXCarnetBalanceItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Any other data object is ignored and the row keeps whatever it showed before.
            if (e.DataObject is AggregatedCarnetItem)
            {
                // The two leading spaces keep the caption text clear of the 10-pixel side line
                // drawn by SetLeftLineColor.
                lblValue.Text = 
                    "  " +
                    Localize.GetStringLocalized(
                        "VELTALIX",
                        "carnetValue",
                        "Value");
                carnetValue.Text = ((AggregatedCarnetItem)e.DataObject).FormattedValue.Trim();

                lblExpirationDate.Text =
                    "  " +
                    Localize.GetStringLocalized(
                        "VELTALIX",
                        "carnetExpirationDate",
                        "Expires end");
                carnetExpirationDate.Text = ((AggregatedCarnetItem)e.DataObject).ExpirationDate.Trim();

                // The colour is computed once and shared by the countdown text and the caption
                // borders so they cannot disagree.
                var color =
                    this.GetExpirationPeriodColor(
                        ((AggregatedCarnetItem)e.DataObject).ExpirationInMonths);
                carnetExpirationTimer.HexForeColor = color;
                carnetExpirationTimer.Text = ((AggregatedCarnetItem)e.DataObject).ExpirationTimer.Trim();

                lblQuantity.Text =
                    "  " +
                    Localize.GetStringLocalized(
                        "VELTALIX",
                        "carnetAvailableQuantity",
                        "Available");
                carnetQuantity.Text = string.Format("{0}", ((AggregatedCarnetItem)e.DataObject).AvaliableQuantity);

                // The month colour is reused for the left border of all three caption labels, so
                // the whole row shares one countdown colour.
                SetLeftLineColor(color);
            }
        }

        /// <summary>
        /// Blanks every text and removes the side lines, but leaves the countdown fore colour and
        /// border colours as they were. The next load overwrites them before the line is shown
        /// again.
        /// </summary>
        private void VELTALIXCarnetBalanceItem_OnClearData(object sender, EventArgs e)
        {
            lblValue.Text = string.Empty;
            carnetValue.Text = string.Empty;

            lblExpirationDate.Text = string.Empty;
            carnetExpirationDate.Text = string.Empty;
            carnetExpirationTimer.Text = string.Empty;

            lblQuantity.Text = string.Empty;
            carnetQuantity.Text = string.Empty;

            lblValue.BorderThickness = new int[] { 0, 0, 0, 0 };
            lblExpirationDate.BorderThickness = new int[] { 0, 0, 0, 0 };
            lblQuantity.BorderThickness = new int[] { 0, 0, 0, 0 };
        }
    }
}
