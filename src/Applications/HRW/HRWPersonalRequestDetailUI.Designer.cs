using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HRW
{
    partial class HRWPersonalRequestDetailUI
    {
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnDelete = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDescription = new ZTGraphicLib.Controls.ZTControlText();
            this.lblPeriod = new ZTGraphicLib.Controls.ZTControlText();
            this.lblReason = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDescriptionReason = new ZTGraphicLib.Controls.ZTControlText();
            this.lblNote = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDescriptionNote = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnDelete
            // 
            this.btnDelete.AllowScrolling = false;
            this.btnDelete.AutosizeHeightToText = false;
            this.btnDelete.AutoSizeToImage = false;
            this.btnDelete.AutosizeWidthToText = false;
            this.btnDelete.BorderThickness = new int[4];
            this.btnDelete.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnDelete.HexBackColor = "#E5-14-00";
            this.btnDelete.HexBorderColor = "#A0-A0-A0";
            this.btnDelete.HexDisabledColor = "#A9-A9-A9";
            this.btnDelete.HexForeColor = "#FF-FF-FF";
            this.btnDelete.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnDelete.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnDelete.ImageFromPathFile = "";
            this.btnDelete.ImageNullColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(69, 699);
            this.btnDelete.Multiline = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(340, 70);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "delete";
            this.btnDelete.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnDelete.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.btnDelete.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.btnDelete.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnDelete.TextImageSeparator = 0;
            this.btnDelete.Transparent = false;
            this.btnDelete.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AllowScrolling = false;
            this.lblDescription.AutosizeHeightToText = false;
            this.lblDescription.AutoSizeToImage = false;
            this.lblDescription.AutosizeWidthToText = false;
            this.lblDescription.BorderThickness = new int[4];
            this.lblDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDescription.HexBackColor = "#00-00-00";
            this.lblDescription.HexBorderColor = "#A0-A0-A0";
            this.lblDescription.HexDisabledColor = "#C0-C0-C0";
            this.lblDescription.HexForeColor = "#54-54-54";
            this.lblDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescription.ImageFromPathFile = "";
            this.lblDescription.ImageNullColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(69, 151);
            this.lblDescription.Multiline = false;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(355, 47);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "ztControlText1";
            this.lblDescription.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDescription.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblDescription.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDescription.TextImageSeparator = 0;
            this.lblDescription.Transparent = true;
            this.lblDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AllowScrolling = false;
            this.lblPeriod.AutosizeHeightToText = false;
            this.lblPeriod.AutoSizeToImage = false;
            this.lblPeriod.AutosizeWidthToText = false;
            this.lblPeriod.BorderThickness = new int[4];
            this.lblPeriod.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblPeriod.HexBackColor = "#00-00-00";
            this.lblPeriod.HexBorderColor = "#A0-A0-A0";
            this.lblPeriod.HexDisabledColor = "#C0-C0-C0";
            this.lblPeriod.HexForeColor = "#54-54-54";
            this.lblPeriod.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblPeriod.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblPeriod.ImageFromPathFile = "";
            this.lblPeriod.ImageNullColor = System.Drawing.Color.White;
            this.lblPeriod.Location = new System.Drawing.Point(69, 204);
            this.lblPeriod.Multiline = true;
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(355, 47);
            this.lblPeriod.TabIndex = 5;
            this.lblPeriod.Text = "ztControlText2";
            this.lblPeriod.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblPeriod.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblPeriod.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblPeriod.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblPeriod.TextImageSeparator = 0;
            this.lblPeriod.Transparent = true;
            this.lblPeriod.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // lblReason
            // 
            this.lblReason.AllowScrolling = false;
            this.lblReason.AutosizeHeightToText = false;
            this.lblReason.AutoSizeToImage = false;
            this.lblReason.AutosizeWidthToText = false;
            this.lblReason.BorderThickness = new int[4];
            this.lblReason.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblReason.HexBackColor = "#00-00-00";
            this.lblReason.HexBorderColor = "#A0-A0-A0";
            this.lblReason.HexDisabledColor = "#C0-C0-C0";
            this.lblReason.HexForeColor = "#54-54-54";
            this.lblReason.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblReason.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblReason.ImageFromPathFile = "";
            this.lblReason.ImageNullColor = System.Drawing.Color.White;
            this.lblReason.Location = new System.Drawing.Point(69, 257);
            this.lblReason.Multiline = false;
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(355, 47);
            this.lblReason.TabIndex = 6;
            this.lblReason.Text = "ztControlText1";
            this.lblReason.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblReason.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblReason.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblReason.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblReason.TextImageSeparator = 0;
            this.lblReason.Transparent = true;
            this.lblReason.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblDescriptionReason
            // 
            this.lblDescriptionReason.AllowScrolling = false;
            this.lblDescriptionReason.AutosizeHeightToText = false;
            this.lblDescriptionReason.AutoSizeToImage = false;
            this.lblDescriptionReason.AutosizeWidthToText = false;
            this.lblDescriptionReason.BorderThickness = new int[4];
            this.lblDescriptionReason.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDescriptionReason.HexBackColor = "#00-00-00";
            this.lblDescriptionReason.HexBorderColor = "#A0-A0-A0";
            this.lblDescriptionReason.HexDisabledColor = "#C0-C0-C0";
            this.lblDescriptionReason.HexForeColor = "#54-54-54";
            this.lblDescriptionReason.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDescriptionReason.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescriptionReason.ImageFromPathFile = "";
            this.lblDescriptionReason.ImageNullColor = System.Drawing.Color.White;
            this.lblDescriptionReason.Location = new System.Drawing.Point(69, 310);
            this.lblDescriptionReason.Multiline = true;
            this.lblDescriptionReason.Name = "lblDescriptionReason";
            this.lblDescriptionReason.Size = new System.Drawing.Size(355, 47);
            this.lblDescriptionReason.TabIndex = 7;
            this.lblDescriptionReason.Text = "ztControlText1";
            this.lblDescriptionReason.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDescriptionReason.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDescriptionReason.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblDescriptionReason.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDescriptionReason.TextImageSeparator = 0;
            this.lblDescriptionReason.Transparent = true;
            this.lblDescriptionReason.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // lblNote
            // 
            this.lblNote.AllowScrolling = false;
            this.lblNote.AutosizeHeightToText = false;
            this.lblNote.AutoSizeToImage = false;
            this.lblNote.AutosizeWidthToText = false;
            this.lblNote.BorderThickness = new int[4];
            this.lblNote.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblNote.HexBackColor = "#00-00-00";
            this.lblNote.HexBorderColor = "#A0-A0-A0";
            this.lblNote.HexDisabledColor = "#C0-C0-C0";
            this.lblNote.HexForeColor = "#54-54-54";
            this.lblNote.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblNote.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblNote.ImageFromPathFile = "";
            this.lblNote.ImageNullColor = System.Drawing.Color.White;
            this.lblNote.Location = new System.Drawing.Point(69, 363);
            this.lblNote.Multiline = false;
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(355, 47);
            this.lblNote.TabIndex = 8;
            this.lblNote.Text = "ztControlText1";
            this.lblNote.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblNote.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblNote.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblNote.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblNote.TextImageSeparator = 0;
            this.lblNote.Transparent = true;
            this.lblNote.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblDescriptionNote
            // 
            this.lblDescriptionNote.AllowScrolling = false;
            this.lblDescriptionNote.AutosizeHeightToText = false;
            this.lblDescriptionNote.AutoSizeToImage = false;
            this.lblDescriptionNote.AutosizeWidthToText = false;
            this.lblDescriptionNote.BorderThickness = new int[4];
            this.lblDescriptionNote.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDescriptionNote.HexBackColor = "#00-00-00";
            this.lblDescriptionNote.HexBorderColor = "#A0-A0-A0";
            this.lblDescriptionNote.HexDisabledColor = "#C0-C0-C0";
            this.lblDescriptionNote.HexForeColor = "#54-54-54";
            this.lblDescriptionNote.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDescriptionNote.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDescriptionNote.ImageFromPathFile = "";
            this.lblDescriptionNote.ImageNullColor = System.Drawing.Color.White;
            this.lblDescriptionNote.Location = new System.Drawing.Point(80, 416);
            this.lblDescriptionNote.Multiline = true;
            this.lblDescriptionNote.Name = "lblDescriptionNote";
            this.lblDescriptionNote.Size = new System.Drawing.Size(355, 47);
            this.lblDescriptionNote.TabIndex = 9;
            this.lblDescriptionNote.Text = "ztControlText1";
            this.lblDescriptionNote.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblDescriptionNote.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDescriptionNote.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.lblDescriptionNote.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDescriptionNote.TextImageSeparator = 0;
            this.lblDescriptionNote.Transparent = true;
            this.lblDescriptionNote.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // HRWPersonalRequestDetailUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblDescriptionNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblDescriptionReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblDescription);
            this.Name = "HRWPersonalRequestDetailUI";
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblPeriod, 0);
            this.Controls.SetChildIndex(this.lblReason, 0);
            this.Controls.SetChildIndex(this.lblDescriptionReason, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.lblDescriptionNote, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText btnDelete;
        private ZTGraphicLib.Controls.ZTControlText lblDescription;
        private ZTGraphicLib.Controls.ZTControlText lblPeriod;
        private ZTGraphicLib.Controls.ZTControlText lblReason;
        private ZTGraphicLib.Controls.ZTControlText lblDescriptionReason;
        private ZTGraphicLib.Controls.ZTControlText lblNote;
        private ZTGraphicLib.Controls.ZTControlText lblDescriptionNote;
    }
}
