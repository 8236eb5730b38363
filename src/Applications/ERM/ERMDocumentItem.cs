/*
 * A scrollable-list row that displays one document: InitializeComponent places a title, a subtitle
 * and a 64x64 image in a 490x140 row and subscribes to the list's load and clear events. Loading a
 * Document fills all three controls, and clearing empties them.
 */
using System;

namespace IxmeTia.Applications.ERM
{
    public class ERMDocumentItem : ZTGraphicLib.Controls.ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText docSubtitle;
        private ZTGraphicLib.Controls.ZTControlText docTitle;
        private ZTGraphicLib.Controls.ZTControl docImage;

        public ERMDocumentItem()
        {
            this.InitializeComponent();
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
            this.docSubtitle = new ZTGraphicLib.Controls.ZTControlText();
            this.docTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.docImage = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // docSubtitle
            // 
            this.docSubtitle.AutosizeHeightToText = false;
            this.docSubtitle.AutoSizeToImage = false;
            this.docSubtitle.AutosizeWidthToText = false;
            this.docSubtitle.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.docSubtitle.BorderThickness = new int[4];
            this.docSubtitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.docSubtitle.HexBackColor = "#C0-C0-C0";
            this.docSubtitle.HexBorderColor = "#A0-A0-A0";
            this.docSubtitle.HexDisabledColor = "#A9-A9-A9";
            this.docSubtitle.HexForeColor = "#54-54-54";
            this.docSubtitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.docSubtitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.docSubtitle.ImageFromPathFile = "";
            this.docSubtitle.ImageNullColor = System.Drawing.Color.White;
            this.docSubtitle.Location = new System.Drawing.Point(112, 89);
            this.docSubtitle.Multiline = false;
            this.docSubtitle.Name = "docSubtitle";
            this.docSubtitle.Size = new System.Drawing.Size(302, 42);
            this.docSubtitle.TabIndex = 5;
            this.docSubtitle.Text = "ztLabel1";
            this.docSubtitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.docSubtitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.docSubtitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.docSubtitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.docSubtitle.TextImageSeparator = 0;
            this.docSubtitle.Transparent = true;
            this.docSubtitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // docTitle
            // 
            this.docTitle.AutosizeHeightToText = false;
            this.docTitle.AutoSizeToImage = false;
            this.docTitle.AutosizeWidthToText = false;
            this.docTitle.BorderThickness = new int[4];
            this.docTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.docTitle.HexBackColor = "#C0-C0-C0";
            this.docTitle.HexBorderColor = "#A0-A0-A0";
            this.docTitle.HexDisabledColor = "#A9-A9-A9";
            this.docTitle.HexForeColor = "#54-54-54";
            this.docTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.docTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.docTitle.ImageFromPathFile = "";
            this.docTitle.ImageNullColor = System.Drawing.Color.White;
            this.docTitle.Location = new System.Drawing.Point(112, 19);
            this.docTitle.Multiline = true;
            this.docTitle.Name = "docTitle";
            this.docTitle.Size = new System.Drawing.Size(302, 64);
            this.docTitle.TabIndex = 4;
            this.docTitle.Text = "ztLabel1";
            this.docTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.docTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.docTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.docTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.docTitle.TextImageSeparator = 0;
            this.docTitle.Transparent = true;
            this.docTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // docImage
            // 
            this.docImage.AutoSizeToImage = false;
            this.docImage.BorderThickness = new int[4];
            this.docImage.HexBackColor = "#C0-C0-C0";
            this.docImage.HexBorderColor = "#A0-A0-A0";
            this.docImage.HexDisabledColor = "#A9-A9-A9";
            this.docImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
            this.docImage.ImageFromPathFile = "";
            this.docImage.ImageNullColor = System.Drawing.Color.White;
            this.docImage.Location = new System.Drawing.Point(29, 29);
            this.docImage.Name = "docImage";
            this.docImage.Size = new System.Drawing.Size(64, 64);
            this.docImage.TabIndex = 3;
            this.docImage.Transparent = true;
            // 
            // ERMDocumentItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.docSubtitle);
            this.Controls.Add(this.docTitle);
            this.Controls.Add(this.docImage);
            this.Name = "ERMDocumentItem";
            this.Size = new System.Drawing.Size(490, 140);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.ERMDocumentItem_OnLoadData);
            this.OnClearData += new System.EventHandler(this.ERMDocumentItem_OnClearData);
            this.ResumeLayout(false);
        }

        private void ERMDocumentItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            // Data objects of any other type leave the row's current contents unchanged.
            if ((e.DataObject is IxmeTia.Interfaces.ERM.Classes.Document))
            {
                this.docTitle.Text = (e.DataObject as IxmeTia.Interfaces.ERM.Classes.Document).Title;
				// The subtitle colour comes from configuration on every load, replacing the
				// designer value.
				docSubtitle.HexForeColor = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.alr_doc, ZTConfiguration.ParamDef.LightTextColor);
                // The subtitle is the localized prefix, a space, then AlertDate formatted as a
                // date only.
                this.docSubtitle.Text = CommonUtilities.Localization.Localize.GetStringLocalized("ERM", "published", "Published on")
                    + " " + CommonUtilities.Localization.Localize.GetLocalizedDateTime((e.DataObject as IxmeTia.Interfaces.ERM.Classes.Document).AlertDate, CommonUtilities.Localization.DateTimeFormat.DateOnly);
                this.docImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ZTNews;
            }
        }

        /// <summary>
        /// The configured subtitle colour is kept, and only the text and image are reset.
        /// </summary>
        private void ERMDocumentItem_OnClearData(object sender, EventArgs e)
        {
            this.docTitle.Text = String.Empty;
            this.docSubtitle.Text = String.Empty;
            this.docImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Empty;
        }
    }
}
