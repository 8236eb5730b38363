/*
 * A window that shows the fields of each badge read reported by the static BadgeReaders events,
 * and plays a configured beep for it. Every caption and value control starts hidden. On a read,
 * LoadLabels blanks the values and shows the captions, then SetRecordData shows each value. Error
 * events show the record plus a message at the bottom, and reader messages update only that bottom
 * line. The runtime constructor subscribes to the three events and Close removes them, so Close
 * must run or the static publisher keeps calling into this window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxmeTia.HostApplication;
using ZTGraphicLib.Controls;
using System.Drawing;
using ZTTransactions.Classes;
using IxmeTia.BadgeReader;
using ZTConfiguration;
using CommonUtilities.OS;
using ZTUtilities.Logging;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Write panel for read badges.
    /// </summary>
    public class ReadersTestUI : ZTBaseWindow
    {
        private IContainer components;
        private ZTControlText valueIdTicket;
        private ZTControlText lblIdTicket;
        private ZTControlText lblReader;
        private ZTControlText valueCodify;
        private ZTControlText valueReader;
        private ZTControlText lblCodify;
        private ZTControlText lblName;
        private ZTControlText valueName;
        private ZTControlText lblIdPlant;
        private ZTControlText valueIdPlant;
        private ZTControlText lblDirection;
        private ZTControlText valueDirection;
        private ZTControlText lblRawData;
        private ZTControlText valueRawData;
        private ZTControlText lblDecodedData;
        private ZTControlText valueDecodedData;
        private ZTControlText bottomMessage;

        /// <summary>
        /// Kept only so the header button can pass the same level back when it requests the
        /// maintenance menu.
        /// </summary>
        private int _accessLevel;

        /// <summary>
        /// Liberar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The owned components are released only on explicit disposal, not from a finalizer,
            // and the base class is always disposed after them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador, no se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.valueIdTicket = new ZTGraphicLib.Controls.ZTControlText();
            this.lblIdTicket = new ZTGraphicLib.Controls.ZTControlText();
            this.lblReader = new ZTGraphicLib.Controls.ZTControlText();
            this.valueCodify = new ZTGraphicLib.Controls.ZTControlText();
            this.valueReader = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCodify = new ZTGraphicLib.Controls.ZTControlText();
            this.lblName = new ZTGraphicLib.Controls.ZTControlText();
            this.valueName = new ZTGraphicLib.Controls.ZTControlText();
            this.lblIdPlant = new ZTGraphicLib.Controls.ZTControlText();
            this.valueIdPlant = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDirection = new ZTGraphicLib.Controls.ZTControlText();
            this.valueDirection = new ZTGraphicLib.Controls.ZTControlText();
            this.lblRawData = new ZTGraphicLib.Controls.ZTControlText();
            this.valueRawData = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDecodedData = new ZTGraphicLib.Controls.ZTControlText();
            this.valueDecodedData = new ZTGraphicLib.Controls.ZTControlText();
            this.bottomMessage = new ZTGraphicLib.Controls.ZTControlText();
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
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // valueIdTicket
            // 
            this.valueIdTicket.AllowScrolling = false;
            this.valueIdTicket.AutosizeHeightToText = false;
            this.valueIdTicket.AutoSizeToImage = false;
            this.valueIdTicket.AutosizeWidthToText = false;
            this.valueIdTicket.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueIdTicket.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueIdTicket.HexBackColor = "#C0-C0-C0";
            this.valueIdTicket.HexBorderColor = "#A0-A0-A0";
            this.valueIdTicket.HexDisabledColor = "#A9-A9-A9";
            this.valueIdTicket.HexForeColor = "#54-54-54";
            this.valueIdTicket.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueIdTicket.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueIdTicket.ImageFromPathFile = "";
            this.valueIdTicket.ImageNullColor = System.Drawing.Color.White;
            this.valueIdTicket.Location = new System.Drawing.Point(3, 581);
            this.valueIdTicket.MaxNumberOfLines = 0;
            this.valueIdTicket.Multiline = false;
            this.valueIdTicket.Name = "valueIdTicket";
            this.valueIdTicket.Size = new System.Drawing.Size(268, 68);
            this.valueIdTicket.TabIndex = 19;
            this.valueIdTicket.Text = null;
            this.valueIdTicket.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueIdTicket.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueIdTicket.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueIdTicket.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueIdTicket.TextImageSeparator = 0;
            this.valueIdTicket.Transparent = true;
            this.valueIdTicket.Visible = false;
            this.valueIdTicket.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblIdTicket
            // 
            this.lblIdTicket.AllowScrolling = false;
            this.lblIdTicket.AutosizeHeightToText = false;
            this.lblIdTicket.AutoSizeToImage = false;
            this.lblIdTicket.AutosizeWidthToText = false;
            this.lblIdTicket.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblIdTicket.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblIdTicket.HexBackColor = "#C0-C0-C0";
            this.lblIdTicket.HexBorderColor = "#A0-A0-A0";
            this.lblIdTicket.HexDisabledColor = "#A9-A9-A9";
            this.lblIdTicket.HexForeColor = "#54-54-54";
            this.lblIdTicket.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblIdTicket.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblIdTicket.ImageFromPathFile = "";
            this.lblIdTicket.ImageNullColor = System.Drawing.Color.White;
            this.lblIdTicket.Location = new System.Drawing.Point(3, 507);
            this.lblIdTicket.MaxNumberOfLines = 0;
            this.lblIdTicket.Multiline = false;
            this.lblIdTicket.Name = "lblIdTicket";
            this.lblIdTicket.Size = new System.Drawing.Size(268, 68);
            this.lblIdTicket.TabIndex = 18;
            this.lblIdTicket.Text = null;
            this.lblIdTicket.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblIdTicket.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblIdTicket.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblIdTicket.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblIdTicket.TextImageSeparator = 0;
            this.lblIdTicket.Transparent = true;
            this.lblIdTicket.Visible = false;
            this.lblIdTicket.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblReader
            // 
            this.lblReader.AllowScrolling = false;
            this.lblReader.AutosizeHeightToText = false;
            this.lblReader.AutoSizeToImage = false;
            this.lblReader.AutosizeWidthToText = false;
            this.lblReader.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblReader.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblReader.HexBackColor = "#C0-C0-C0";
            this.lblReader.HexBorderColor = "#A0-A0-A0";
            this.lblReader.HexDisabledColor = "#A9-A9-A9";
            this.lblReader.HexForeColor = "#54-54-54";
            this.lblReader.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblReader.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblReader.ImageFromPathFile = "";
            this.lblReader.ImageNullColor = System.Drawing.Color.White;
            this.lblReader.Location = new System.Drawing.Point(3, 151);
            this.lblReader.MaxNumberOfLines = 0;
            this.lblReader.Multiline = false;
            this.lblReader.Name = "lblReader";
            this.lblReader.Size = new System.Drawing.Size(388, 72);
            this.lblReader.TabIndex = 14;
            this.lblReader.Text = "Welcome";
            this.lblReader.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblReader.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblReader.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblReader.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblReader.TextImageSeparator = 0;
            this.lblReader.Transparent = true;
            this.lblReader.Visible = false;
            this.lblReader.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueCodify
            // 
            this.valueCodify.AllowScrolling = false;
            this.valueCodify.AutosizeHeightToText = false;
            this.valueCodify.AutoSizeToImage = false;
            this.valueCodify.AutosizeWidthToText = false;
            this.valueCodify.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueCodify.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueCodify.HexBackColor = "#C0-C0-C0";
            this.valueCodify.HexBorderColor = "#A0-A0-A0";
            this.valueCodify.HexDisabledColor = "#A9-A9-A9";
            this.valueCodify.HexForeColor = "#54-54-54";
            this.valueCodify.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueCodify.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueCodify.ImageFromPathFile = "";
            this.valueCodify.ImageNullColor = System.Drawing.Color.White;
            this.valueCodify.Location = new System.Drawing.Point(3, 377);
            this.valueCodify.MaxNumberOfLines = 0;
            this.valueCodify.Multiline = false;
            this.valueCodify.Name = "valueCodify";
            this.valueCodify.Size = new System.Drawing.Size(388, 68);
            this.valueCodify.TabIndex = 16;
            this.valueCodify.Text = null;
            this.valueCodify.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueCodify.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueCodify.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueCodify.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueCodify.TextImageSeparator = 0;
            this.valueCodify.Transparent = true;
            this.valueCodify.Visible = false;
            this.valueCodify.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueReader
            // 
            this.valueReader.AllowScrolling = false;
            this.valueReader.AutosizeHeightToText = false;
            this.valueReader.AutoSizeToImage = false;
            this.valueReader.AutosizeWidthToText = false;
            this.valueReader.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueReader.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueReader.HexBackColor = "#C0-C0-C0";
            this.valueReader.HexBorderColor = "#A0-A0-A0";
            this.valueReader.HexDisabledColor = "#A9-A9-A9";
            this.valueReader.HexForeColor = "#54-54-54";
            this.valueReader.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueReader.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueReader.ImageFromPathFile = "";
            this.valueReader.ImageNullColor = System.Drawing.Color.White;
            this.valueReader.Location = new System.Drawing.Point(3, 229);
            this.valueReader.MaxNumberOfLines = 0;
            this.valueReader.Multiline = false;
            this.valueReader.Name = "valueReader";
            this.valueReader.Size = new System.Drawing.Size(388, 68);
            this.valueReader.TabIndex = 17;
            this.valueReader.Text = null;
            this.valueReader.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueReader.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueReader.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueReader.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueReader.TextImageSeparator = 0;
            this.valueReader.Transparent = true;
            this.valueReader.Visible = false;
            this.valueReader.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblCodify
            // 
            this.lblCodify.AllowScrolling = false;
            this.lblCodify.AutosizeHeightToText = false;
            this.lblCodify.AutoSizeToImage = false;
            this.lblCodify.AutosizeWidthToText = false;
            this.lblCodify.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCodify.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblCodify.HexBackColor = "#C0-C0-C0";
            this.lblCodify.HexBorderColor = "#A0-A0-A0";
            this.lblCodify.HexDisabledColor = "#A9-A9-A9";
            this.lblCodify.HexForeColor = "#54-54-54";
            this.lblCodify.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCodify.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCodify.ImageFromPathFile = "";
            this.lblCodify.ImageNullColor = System.Drawing.Color.White;
            this.lblCodify.Location = new System.Drawing.Point(3, 303);
            this.lblCodify.MaxNumberOfLines = 0;
            this.lblCodify.Multiline = false;
            this.lblCodify.Name = "lblCodify";
            this.lblCodify.Size = new System.Drawing.Size(388, 68);
            this.lblCodify.TabIndex = 15;
            this.lblCodify.Text = null;
            this.lblCodify.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblCodify.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblCodify.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblCodify.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblCodify.TextImageSeparator = 0;
            this.lblCodify.Transparent = true;
            this.lblCodify.Visible = false;
            this.lblCodify.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblName
            // 
            this.lblName.AllowScrolling = false;
            this.lblName.AutosizeHeightToText = false;
            this.lblName.AutoSizeToImage = false;
            this.lblName.AutosizeWidthToText = false;
            this.lblName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblName.HexBackColor = "#C0-C0-C0";
            this.lblName.HexBorderColor = "#A0-A0-A0";
            this.lblName.HexDisabledColor = "#A9-A9-A9";
            this.lblName.HexForeColor = "#54-54-54";
            this.lblName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblName.ImageFromPathFile = "";
            this.lblName.ImageNullColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(3, 655);
            this.lblName.MaxNumberOfLines = 0;
            this.lblName.Multiline = false;
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(268, 68);
            this.lblName.TabIndex = 20;
            this.lblName.Text = null;
            this.lblName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblName.TextImageSeparator = 0;
            this.lblName.Transparent = true;
            this.lblName.Visible = false;
            this.lblName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueName
            // 
            this.valueName.AllowScrolling = false;
            this.valueName.AutosizeHeightToText = false;
            this.valueName.AutoSizeToImage = false;
            this.valueName.AutosizeWidthToText = false;
            this.valueName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueName.HexBackColor = "#C0-C0-C0";
            this.valueName.HexBorderColor = "#A0-A0-A0";
            this.valueName.HexDisabledColor = "#A9-A9-A9";
            this.valueName.HexForeColor = "#54-54-54";
            this.valueName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueName.ImageFromPathFile = "";
            this.valueName.ImageNullColor = System.Drawing.Color.White;
            this.valueName.Location = new System.Drawing.Point(3, 729);
            this.valueName.MaxNumberOfLines = 0;
            this.valueName.Multiline = false;
            this.valueName.Name = "valueName";
            this.valueName.Size = new System.Drawing.Size(268, 26);
            this.valueName.TabIndex = 21;
            this.valueName.Text = null;
            this.valueName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueName.TextImageSeparator = 0;
            this.valueName.Transparent = true;
            this.valueName.Visible = false;
            this.valueName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblIdPlant
            // 
            this.lblIdPlant.AllowScrolling = false;
            this.lblIdPlant.AutosizeHeightToText = false;
            this.lblIdPlant.AutoSizeToImage = false;
            this.lblIdPlant.AutosizeWidthToText = false;
            this.lblIdPlant.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblIdPlant.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblIdPlant.HexBackColor = "#C0-C0-C0";
            this.lblIdPlant.HexBorderColor = "#A0-A0-A0";
            this.lblIdPlant.HexDisabledColor = "#A9-A9-A9";
            this.lblIdPlant.HexForeColor = "#54-54-54";
            this.lblIdPlant.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblIdPlant.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblIdPlant.ImageFromPathFile = "";
            this.lblIdPlant.ImageNullColor = System.Drawing.Color.White;
            this.lblIdPlant.Location = new System.Drawing.Point(3, 451);
            this.lblIdPlant.MaxNumberOfLines = 0;
            this.lblIdPlant.Multiline = false;
            this.lblIdPlant.Name = "lblIdPlant";
            this.lblIdPlant.Size = new System.Drawing.Size(268, 68);
            this.lblIdPlant.TabIndex = 22;
            this.lblIdPlant.Text = null;
            this.lblIdPlant.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblIdPlant.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblIdPlant.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblIdPlant.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblIdPlant.TextImageSeparator = 0;
            this.lblIdPlant.Transparent = true;
            this.lblIdPlant.Visible = false;
            this.lblIdPlant.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueIdPlant
            // 
            this.valueIdPlant.AllowScrolling = false;
            this.valueIdPlant.AutosizeHeightToText = false;
            this.valueIdPlant.AutoSizeToImage = false;
            this.valueIdPlant.AutosizeWidthToText = false;
            this.valueIdPlant.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueIdPlant.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueIdPlant.HexBackColor = "#C0-C0-C0";
            this.valueIdPlant.HexBorderColor = "#A0-A0-A0";
            this.valueIdPlant.HexDisabledColor = "#A9-A9-A9";
            this.valueIdPlant.HexForeColor = "#54-54-54";
            this.valueIdPlant.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueIdPlant.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueIdPlant.ImageFromPathFile = "";
            this.valueIdPlant.ImageNullColor = System.Drawing.Color.White;
            this.valueIdPlant.Location = new System.Drawing.Point(277, 451);
            this.valueIdPlant.MaxNumberOfLines = 0;
            this.valueIdPlant.Multiline = false;
            this.valueIdPlant.Name = "valueIdPlant";
            this.valueIdPlant.Size = new System.Drawing.Size(254, 68);
            this.valueIdPlant.TabIndex = 23;
            this.valueIdPlant.Text = null;
            this.valueIdPlant.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueIdPlant.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueIdPlant.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueIdPlant.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueIdPlant.TextImageSeparator = 0;
            this.valueIdPlant.Transparent = true;
            this.valueIdPlant.Visible = false;
            this.valueIdPlant.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblDirection
            // 
            this.lblDirection.AllowScrolling = false;
            this.lblDirection.AutosizeHeightToText = false;
            this.lblDirection.AutoSizeToImage = false;
            this.lblDirection.AutosizeWidthToText = false;
            this.lblDirection.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDirection.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblDirection.HexBackColor = "#C0-C0-C0";
            this.lblDirection.HexBorderColor = "#A0-A0-A0";
            this.lblDirection.HexDisabledColor = "#A9-A9-A9";
            this.lblDirection.HexForeColor = "#54-54-54";
            this.lblDirection.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDirection.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDirection.ImageFromPathFile = "";
            this.lblDirection.ImageNullColor = System.Drawing.Color.White;
            this.lblDirection.Location = new System.Drawing.Point(277, 655);
            this.lblDirection.MaxNumberOfLines = 0;
            this.lblDirection.Multiline = false;
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(251, 68);
            this.lblDirection.TabIndex = 24;
            this.lblDirection.Text = null;
            this.lblDirection.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDirection.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDirection.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblDirection.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblDirection.TextImageSeparator = 0;
            this.lblDirection.Transparent = true;
            this.lblDirection.Visible = false;
            this.lblDirection.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueDirection
            // 
            this.valueDirection.AllowScrolling = false;
            this.valueDirection.AutosizeHeightToText = false;
            this.valueDirection.AutoSizeToImage = false;
            this.valueDirection.AutosizeWidthToText = false;
            this.valueDirection.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueDirection.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueDirection.HexBackColor = "#C0-C0-C0";
            this.valueDirection.HexBorderColor = "#A0-A0-A0";
            this.valueDirection.HexDisabledColor = "#A9-A9-A9";
            this.valueDirection.HexForeColor = "#54-54-54";
            this.valueDirection.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueDirection.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueDirection.ImageFromPathFile = "";
            this.valueDirection.ImageNullColor = System.Drawing.Color.White;
            this.valueDirection.Location = new System.Drawing.Point(277, 729);
            this.valueDirection.MaxNumberOfLines = 0;
            this.valueDirection.Multiline = false;
            this.valueDirection.Name = "valueDirection";
            this.valueDirection.Size = new System.Drawing.Size(251, 26);
            this.valueDirection.TabIndex = 25;
            this.valueDirection.Text = null;
            this.valueDirection.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueDirection.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueDirection.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueDirection.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueDirection.TextImageSeparator = 0;
            this.valueDirection.Transparent = true;
            this.valueDirection.Visible = false;
            this.valueDirection.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblRawData
            // 
            this.lblRawData.AllowScrolling = false;
            this.lblRawData.AutosizeHeightToText = false;
            this.lblRawData.AutoSizeToImage = false;
            this.lblRawData.AutosizeWidthToText = false;
            this.lblRawData.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblRawData.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblRawData.HexBackColor = "#C0-C0-C0";
            this.lblRawData.HexBorderColor = "#A0-A0-A0";
            this.lblRawData.HexDisabledColor = "#A9-A9-A9";
            this.lblRawData.HexForeColor = "#54-54-54";
            this.lblRawData.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblRawData.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblRawData.ImageFromPathFile = "";
            this.lblRawData.ImageNullColor = System.Drawing.Color.White;
            this.lblRawData.Location = new System.Drawing.Point(260, 525);
            this.lblRawData.MaxNumberOfLines = 0;
            this.lblRawData.Multiline = false;
            this.lblRawData.Name = "lblRawData";
            this.lblRawData.Size = new System.Drawing.Size(268, 68);
            this.lblRawData.TabIndex = 26;
            this.lblRawData.Text = null;
            this.lblRawData.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblRawData.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblRawData.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblRawData.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblRawData.TextImageSeparator = 0;
            this.lblRawData.Transparent = true;
            this.lblRawData.Visible = false;
            this.lblRawData.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueRawData
            // 
            this.valueRawData.AllowScrolling = false;
            this.valueRawData.AutosizeHeightToText = false;
            this.valueRawData.AutoSizeToImage = false;
            this.valueRawData.AutosizeWidthToText = false;
            this.valueRawData.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueRawData.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueRawData.HexBackColor = "#C0-C0-C0";
            this.valueRawData.HexBorderColor = "#A0-A0-A0";
            this.valueRawData.HexDisabledColor = "#A9-A9-A9";
            this.valueRawData.HexForeColor = "#54-54-54";
            this.valueRawData.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueRawData.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueRawData.ImageFromPathFile = "";
            this.valueRawData.ImageNullColor = System.Drawing.Color.White;
            this.valueRawData.Location = new System.Drawing.Point(277, 621);
            this.valueRawData.MaxNumberOfLines = 0;
            this.valueRawData.Multiline = false;
            this.valueRawData.Name = "valueRawData";
            this.valueRawData.Size = new System.Drawing.Size(251, 68);
            this.valueRawData.TabIndex = 27;
            this.valueRawData.Text = null;
            this.valueRawData.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueRawData.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueRawData.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueRawData.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueRawData.TextImageSeparator = 0;
            this.valueRawData.Transparent = true;
            this.valueRawData.Visible = false;
            this.valueRawData.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // lblDecodedData
            // 
            this.lblDecodedData.AllowScrolling = false;
            this.lblDecodedData.AutosizeHeightToText = false;
            this.lblDecodedData.AutoSizeToImage = false;
            this.lblDecodedData.AutosizeWidthToText = false;
            this.lblDecodedData.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDecodedData.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblDecodedData.HexBackColor = "#C0-C0-C0";
            this.lblDecodedData.HexBorderColor = "#A0-A0-A0";
            this.lblDecodedData.HexDisabledColor = "#A9-A9-A9";
            this.lblDecodedData.HexForeColor = "#54-54-54";
            this.lblDecodedData.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDecodedData.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDecodedData.ImageFromPathFile = "";
            this.lblDecodedData.ImageNullColor = System.Drawing.Color.White;
            this.lblDecodedData.Location = new System.Drawing.Point(397, 151);
            this.lblDecodedData.MaxNumberOfLines = 0;
            this.lblDecodedData.Multiline = false;
            this.lblDecodedData.Name = "lblDecodedData";
            this.lblDecodedData.Size = new System.Drawing.Size(131, 68);
            this.lblDecodedData.TabIndex = 28;
            this.lblDecodedData.Text = null;
            this.lblDecodedData.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDecodedData.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDecodedData.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.lblDecodedData.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.lblDecodedData.TextImageSeparator = 0;
            this.lblDecodedData.Transparent = true;
            this.lblDecodedData.Visible = false;
            this.lblDecodedData.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // valueDecodedData
            // 
            this.valueDecodedData.AllowScrolling = false;
            this.valueDecodedData.AutosizeHeightToText = false;
            this.valueDecodedData.AutoSizeToImage = false;
            this.valueDecodedData.AutosizeWidthToText = false;
            this.valueDecodedData.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.valueDecodedData.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.valueDecodedData.HexBackColor = "#C0-C0-C0";
            this.valueDecodedData.HexBorderColor = "#A0-A0-A0";
            this.valueDecodedData.HexDisabledColor = "#A9-A9-A9";
            this.valueDecodedData.HexForeColor = "#54-54-54";
            this.valueDecodedData.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.valueDecodedData.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.valueDecodedData.ImageFromPathFile = "";
            this.valueDecodedData.ImageNullColor = System.Drawing.Color.White;
            this.valueDecodedData.Location = new System.Drawing.Point(397, 225);
            this.valueDecodedData.MaxNumberOfLines = 0;
            this.valueDecodedData.Multiline = false;
            this.valueDecodedData.Name = "valueDecodedData";
            this.valueDecodedData.Size = new System.Drawing.Size(131, 68);
            this.valueDecodedData.TabIndex = 29;
            this.valueDecodedData.Text = null;
            this.valueDecodedData.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.valueDecodedData.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.valueDecodedData.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.CoreLcdNormal16x32;
            this.valueDecodedData.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.valueDecodedData.TextImageSeparator = 0;
            this.valueDecodedData.Transparent = true;
            this.valueDecodedData.Visible = false;
            this.valueDecodedData.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.LenMode;
            // 
            // bottomMessage
            // 
            this.bottomMessage.AllowScrolling = false;
            this.bottomMessage.AutosizeHeightToText = false;
            this.bottomMessage.AutoSizeToImage = false;
            this.bottomMessage.AutosizeWidthToText = false;
            this.bottomMessage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.bottomMessage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.bottomMessage.HexBackColor = "#C0-C0-C0";
            this.bottomMessage.HexBorderColor = "#A0-A0-A0";
            this.bottomMessage.HexDisabledColor = "#A9-A9-A9";
            this.bottomMessage.HexForeColor = "#54-54-54";
            this.bottomMessage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.bottomMessage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.bottomMessage.ImageFromPathFile = "";
            this.bottomMessage.ImageNullColor = System.Drawing.Color.White;
            this.bottomMessage.Location = new System.Drawing.Point(0, 710);
            this.bottomMessage.MaxNumberOfLines = 0;
            this.bottomMessage.Multiline = false;
            this.bottomMessage.Name = "bottomMessage";
            this.bottomMessage.Size = new System.Drawing.Size(528, 26);
            this.bottomMessage.TabIndex = 30;
            this.bottomMessage.Text = null;
            this.bottomMessage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.bottomMessage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.bottomMessage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OpenSans;
            this.bottomMessage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.bottomMessage.TextImageSeparator = 0;
            this.bottomMessage.Transparent = true;
            this.bottomMessage.Visible = false;
            this.bottomMessage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.StandardCharacterWrap;
            // 
            // ReadersTestUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bottomMessage);
            this.Controls.Add(this.lblDecodedData);
            this.Controls.Add(this.valueDecodedData);
            this.Controls.Add(this.valueRawData);
            this.Controls.Add(this.lblRawData);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.valueDirection);
            this.Controls.Add(this.valueIdPlant);
            this.Controls.Add(this.lblIdPlant);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.valueIdTicket);
            this.Controls.Add(this.lblIdTicket);
            this.Controls.Add(this.lblReader);
            this.Controls.Add(this.valueName);
            this.Controls.Add(this.valueReader);
            this.Controls.Add(this.valueCodify);
            this.Controls.Add(this.lblCodify);
            this.Name = "ReadersTestUI";
            this.Size = new System.Drawing.Size(531, 800);
            this.Controls.SetChildIndex(this.lblCodify, 0);
            this.Controls.SetChildIndex(this.valueCodify, 0);
            this.Controls.SetChildIndex(this.valueReader, 0);
            this.Controls.SetChildIndex(this.valueName, 0);
            this.Controls.SetChildIndex(this.lblReader, 0);
            this.Controls.SetChildIndex(this.lblIdTicket, 0);
            this.Controls.SetChildIndex(this.valueIdTicket, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblIdPlant, 0);
            this.Controls.SetChildIndex(this.valueIdPlant, 0);
            this.Controls.SetChildIndex(this.valueDirection, 0);
            this.Controls.SetChildIndex(this.lblDirection, 0);
            this.Controls.SetChildIndex(this.lblRawData, 0);
            this.Controls.SetChildIndex(this.valueRawData, 0);
            this.Controls.SetChildIndex(this.valueDecodedData, 0);
            this.Controls.SetChildIndex(this.lblDecodedData, 0);
            this.Controls.SetChildIndex(this.bottomMessage, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Constructor. Use when the screen loaded for 'design' time.
        /// </summary>
        public ReadersTestUI()
        {
            // Builds the controls without subscribing to reader events or reading configuration,
            // so the designer can create the window with no readers present.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor. Use when the screen is loaded for 'runtime'.
        /// </summary>
        /// <param name="language">The current application language.</param>
        /// <param name="accessLevel">The current user access level.</param>
        public ReadersTestUI(string language, int accessLevel)
            : base("Configuration", language)
        {
            InitializeComponent();
            _accessLevel = accessLevel;
            _needThreadsSuspended = true;
            // The configured value is multiplied by 1000, so a setting of 30 gives 30000.
            _timeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.TimeoutConfig, ParamDef.TimeoutConfigTransactionForReadersTestUI) * 1000;
            this.lblWindowTitle.Visible = true;
            this.lblWindowTitle.Text = "Read badge";

            // BadgeReaders is static and keeps these delegates, and with them this window, alive
            // until Close removes them. Removing with new delegates works because delegates
            // compare equal by target and method.
            BadgeReaders.RecordReceived += new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived += new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived += new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);
        }

        /// <summary>
        /// Called once per displayed record, so values from the previous read never mix with the
        /// new one. The captions become visible here, but a value control becomes visible only when
        /// FillData later writes to it.
        /// </summary>
        private void LoadLabels()
        {
            this.valueReader.Text = string.Empty;
            this.valueRawData.Text = string.Empty;
            this.valueCodify.Text = string.Empty;
            this.valueDecodedData.Text = string.Empty;
            this.valueIdPlant.Text = string.Empty;
            this.valueIdTicket.Text = string.Empty;
            this.valueName.Text = string.Empty;
            this.valueDirection.Text = string.Empty;
            this.bottomMessage.Text = string.Empty;

            FillData(lblReader, "Reader: ");
            FillData(lblRawData, "Raw data: ");
            FillData(lblCodify, "Codify: ");
            FillData(lblDecodedData, "Decoded data: ");
            FillData(lblIdPlant, "Plant code: ");
            FillData(lblIdTicket, "Id Ticket: ");
            FillData(lblName, "Name: ");
            FillData(lblDirection, "Direction: ");
        }

        /// <summary>
        /// Serves both captions and values: making the control visible and setting its text always
        /// happen together.
        /// </summary>
        private void FillData(ZTControlText label, string stringToAdd)
        {
            label.Visible = true;
            label.Text = stringToAdd;
        }
        #region Events

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), String.Empty, _accessLevel);
        }

        #endregion

        /// <summary>
        /// Entry and exit beeps are read from configuration on every read, so a change to those
        /// settings takes effect without reopening the window. Direction.Out selects the exit beep,
        /// and In, Unknown or any other value selects the entry beep.
        /// </summary>
        private void BadgeReaders_RecordReceived( IxmeTia.BadgeReader.BadgeRecordEventArgs e)
        {
            BeepType beepType = BeepType.NoBeep;
            if (e.Record.Direction == Direction.Out)
            {
                beepType = (BeepType)Configuration.GetValueAsEnum(SectionDef.LiteReaderBeep, ParamDef.BeepInExit, typeof(BeepType));
            }
            else
            {
                beepType = (BeepType)Configuration.GetValueAsEnum(SectionDef.LiteReaderBeep, ParamDef.BeepInEntry, typeof(BeepType));
            }
            
            Sounds.SystemBeep(beepType);

            SetRecordData(e.Record);

            // Only reads from Lite1 get a reply, an empty response sent through the remote reader
            // reference. Reads from other sources get none.
            if (e.Record.SourceReader == SectionDef.Lite1)
            {
                e.RemoteReaderRef.SendResponse("");
            }
            this.lblWindowTitle.Text = "Read another badge";
        }

        /// <summary>
        /// On a null record nothing is cleared or shown, so the previous read stays on screen.
        /// </summary>
        private void SetRecordData(BadgeRecord record)
        {
            //If the record data is null, return.
            if (record == null)
            {
                return;
            }

            LoadLabels();

            FillData(valueReader, record.SourceReader.ToString());
            FillData(valueRawData, record.RawData);
            FillData(valueCodify, record.TransCodify.ToString());
            FillData(valueDecodedData, record.DecodedData);
            FillData(valueIdPlant, record.IdPlant);
            FillData(valueIdTicket, record.IdTicket);
            FillData(valueName, record.RawName);

            // Unknown is shown as Entry, which matches the beep choice above. Any other direction
            // value leaves the cleared value control empty and hidden.
            switch (record.Direction)
            {
                case Direction.In:
                case Direction.Unknown:
                    FillData(valueDirection, GetApplicationStringLocalized("entry", "Entry"));
                    break;
                case Direction.Out:
                    FillData(valueDirection, GetApplicationStringLocalized("exit", "Exit"));
                    break;
            }
        }

        /// <summary>
        /// If the error carries no record, SetRecordData returns early, so the last record stays
        /// visible with the new error text under it.
        /// </summary>
        private void BadgeReaders_ErrorReceived(BadgeErrorEventArgs e)
        {
            try
            {
                // The record goes first, because LoadLabels clears bottomMessage too.
                SetRecordData(e.Record);
                FillData(bottomMessage, e.ErrorMessage);
                Sounds.SystemBeep((BeepType)Configuration.GetValueAsEnum(SectionDef.LiteReaderBeep, ParamDef.BeepError, typeof(BeepType)));
            }
            catch (ObjectDisposedException exc)
            {
                // The event can arrive while the window is being destroyed, so that exception is
                // logged silently instead of being raised to the reader thread.
                LogWriter.WriteLogEntrySilentException(exc); //To avoid detect the error if there is an action about the form that it is destroying. 
            }
        }


        /// <summary>
        /// Writes only the bottom line and leaves the shown record untouched; the next record or
        /// error clears it through LoadLabels.
        /// </summary>
        private void LiteReaders_MessageReceived( LiteMessageEventArgs e)
        {
            try
            {
                FillData(bottomMessage, e.Message.Text);
            }
            catch (ObjectDisposedException exc)
            {
                LogWriter.WriteLogEntrySilentException(exc); //To avoid detect the error if there is an action about the form that it is destroying. 
            }
        }

        /// <summary>
        /// The handlers are detached before the base close, so no reader event reaches a closed
        /// window.
        /// </summary>
        public override void Close()
        {
            BadgeReaders.RecordReceived -= new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived -= new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived -= new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);
            base.Close();
        }
    }
}
