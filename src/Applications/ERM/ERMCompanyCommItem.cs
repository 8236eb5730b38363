/*
 * Shows one company communication as a list row: a bold title, a "published on" line with the
 * localized alert date, and an optional warning icon. The list fills the row through OnLoadData
 * with a Communication object and resets it through OnClearData. The subtitle colour comes from
 * configuration on every load rather than from the designer settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CommonUtilities.Localization;

using IxmeTia.Interfaces.ERM.Classes;

using ZTConfiguration;

using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.ERM
{
    public class ERMCompanyCommItem : ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControl commImage;
        private ZTGraphicLib.Controls.ZTControlText commTitle;
        private ZTGraphicLib.Controls.ZTControlText commSubtitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the image at the left and the title above the subtitle, both 302 pixels wide,
        /// and subscribes the load and clear handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.commImage = new ZTGraphicLib.Controls.ZTControl();
            this.commTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.commSubtitle = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // commImage
            // 
            this.commImage.AutoSizeToImage = false;
            this.commImage.BackColor = System.Drawing.Color.AliceBlue;
            this.commImage.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.commImage.HexBackColor = "#C0-C0-C0";
            this.commImage.HexBorderColor = "#A0-A0-A0";
            this.commImage.HexDisabledColor = "#A9-A9-A9";
            this.commImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.commImage.ImageFromPathFile = "";
            this.commImage.ImageNullColor = System.Drawing.Color.White;
            this.commImage.Location = new System.Drawing.Point(17, 23);
            this.commImage.Name = "commImage";
            this.commImage.Size = new System.Drawing.Size(64, 64);
            this.commImage.TabIndex = 0;
            this.commImage.Transparent = true;
            // 
            // commTitle
            // 
            this.commTitle.AutosizeHeightToText = false;
            this.commTitle.AutoSizeToImage = false;
            this.commTitle.AutosizeWidthToText = false;
            this.commTitle.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.commTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.commTitle.HexBackColor = "#C0-C0-C0";
            this.commTitle.HexBorderColor = "#A0-A0-A0";
            this.commTitle.HexDisabledColor = "#A9-A9-A9";
            this.commTitle.HexForeColor = "#54-54-54";
            this.commTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.commTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.commTitle.ImageFromPathFile = "";
            this.commTitle.ImageNullColor = System.Drawing.Color.White;
            this.commTitle.Location = new System.Drawing.Point(100, 13);
            this.commTitle.Multiline = true;
            this.commTitle.Name = "commTitle";
            this.commTitle.Size = new System.Drawing.Size(302, 64);
            this.commTitle.TabIndex = 1;
            this.commTitle.Text = "ztLabel1";
            this.commTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.commTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraLarge;
            this.commTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.commTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.commTitle.TextImageSeparator = 0;
            this.commTitle.Transparent = true;
            this.commTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // commSubtitle
            // 
            this.commSubtitle.AutosizeHeightToText = false;
            this.commSubtitle.AutoSizeToImage = false;
            this.commSubtitle.AutosizeWidthToText = false;
            this.commSubtitle.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.commSubtitle.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.commSubtitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.commSubtitle.HexBackColor = "#C0-C0-C0";
            this.commSubtitle.HexBorderColor = "#A0-A0-A0";
            this.commSubtitle.HexDisabledColor = "#A9-A9-A9";
            this.commSubtitle.HexForeColor = "#54-54-54";
            this.commSubtitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.commSubtitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.commSubtitle.ImageFromPathFile = "";
            this.commSubtitle.ImageNullColor = System.Drawing.Color.White;
            this.commSubtitle.Location = new System.Drawing.Point(100, 83);
            this.commSubtitle.Multiline = false;
            this.commSubtitle.Name = "commSubtitle";
            this.commSubtitle.Size = new System.Drawing.Size(302, 42);
            this.commSubtitle.TabIndex = 2;
            this.commSubtitle.Text = "ztLabel1";
            this.commSubtitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.commSubtitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.commSubtitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.commSubtitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.commSubtitle.TextImageSeparator = 0;
            this.commSubtitle.Transparent = true;
            this.commSubtitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // ERMCompanyCommItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.commSubtitle);
            this.Controls.Add(this.commTitle);
            this.Controls.Add(this.commImage);
            this.Name = "ERMCompanyCommItem";
            this.Size = new System.Drawing.Size(488, 141);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.ERMCompanyCommItem_OnLoadData);
            this.OnClearData += new System.EventHandler(this.ERMCompanyCommItem_OnClearData);
            this.ResumeLayout(false);
        }

        public ERMCompanyCommItem()
        {
            InitializeComponent();
        }

        private void ERMCompanyCommItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Data objects of any other type leave the row unchanged.
            if (e.DataObject is Communication)
            {
                Communication comm = e.DataObject as Communication;
                commTitle.Text = comm.Title;
                // The colour is reread from the ERM configuration section each time a row is
                // loaded, so a changed setting shows on the next bind.
                commSubtitle.HexForeColor = Configuration.GetValue(SectionDef.ERM, ParamDef.ERM_COMMUNICATION_PUBLICATION_DATE_COLOR);
                // The label and date are joined by a single space, giving text like "Published on"
                // followed by the localized AlertDate.
                commSubtitle.Text = Localize.GetStringLocalized("ERM", "published", "Published on") + " " + Localize.GetLocalizedDateTime(comm.AlertDate);

                // Only the exact, case-sensitive value "warning" selects the warning icon; null,
                // empty or any other value clears the image.
                if (!string.IsNullOrEmpty(comm.ImageLink) && comm.ImageLink == "warning")
                {
                    commImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Warning;
                }
                else
                {
                    commImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
                }
            }
        }

        private void ERMCompanyCommItem_OnClearData(object sender, EventArgs e)
        {
            commTitle.Text = string.Empty;
            commSubtitle.Text = string.Empty;
            commImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
        }
    }
}
