/*
 * A list row that shows one reason as a fixed icon with its text beside it. The base list item
 * raises a load event that carries a data object, and a clear event; InitializeComponent
 * subscribes both handlers here, and they fill or reset the two child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.TandA.Reasons
{
    public class TandAReasonItem : ZTScrollableListItem
    {
        #region Constructors and logic
        public TandAReasonItem()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a Reason fills the row. Any other data object leaves the text and image as they
        /// were, so a reused row keeps its earlier content unless it was cleared first.
        /// </summary>
        private void TandAReasonItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            if (e.DataObject is Reason)
            {
                this.reasonText.Text = (e.DataObject as Reason).DsReason;
                this.reasonImage.Image = ZTStoredImage.ZONE_ICON36x36;
            }
        }

        /// <summary>
        /// Sets the row back to its empty look: blank text and the ZTEXT_NULL image in place of the
        /// zone icon.
        /// </summary>
        private void TandAReasonItem_OnClearData(object sender, EventArgs e)
        {
            this.reasonText.Text = String.Empty;
            this.reasonImage.Image = ZTStoredImage.ZTEXT_NULL;
        }
        #endregion

        

        #region Designer stuff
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

        /// <summary>
        /// Stays null here, because InitializeComponent never creates a container, so Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText reasonText;
        private ZTGraphicLib.Controls.ZTControl reasonImage;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reasonImage = new ZTGraphicLib.Controls.ZTControl();
            this.reasonText = new ZTGraphicLib.Controls.ZTControlText();
            this.SuspendLayout();
            // 
            // reasonImage
            // 
            this.reasonImage.AutoSizeToImage = false;
            this.reasonImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.reasonImage.HexBackColor = "#C0-C0-C0";
            this.reasonImage.HexBorderColor = "#A0-A0-A0";
            this.reasonImage.HexDisabledColor = "#A9-A9-A9";
            this.reasonImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ZONE_ICON36x36;
            this.reasonImage.ImageFromPathFile = "";
            this.reasonImage.ImageNullColor = System.Drawing.Color.White;
            this.reasonImage.Location = new System.Drawing.Point(15, 12);
            this.reasonImage.Name = "reasonImage";
            this.reasonImage.Size = new System.Drawing.Size(65, 65);
            this.reasonImage.TabIndex = 0;
            this.reasonImage.Transparent = true;
            // 
            // reasonText
            // 
            this.reasonText.AutosizeHeightToText = false;
            this.reasonText.AutoSizeToImage = false;
            this.reasonText.AutosizeWidthToText = false;
            this.reasonText.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.reasonText.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.PressDown;
            this.reasonText.HexBackColor = "#C0-C0-C0";
            this.reasonText.HexBorderColor = "#A0-A0-A0";
            this.reasonText.HexDisabledColor = "#A9-A9-A9";
            this.reasonText.HexForeColor = "#54-54-54";
            this.reasonText.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ZTEXT_NULL;
            this.reasonText.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
            this.reasonText.ImageFromPathFile = "";
            this.reasonText.ImageNullColor = System.Drawing.Color.White;
            this.reasonText.Location = new System.Drawing.Point(88, 7);
            this.reasonText.Multiline = false;
            this.reasonText.Name = "reasonText";
            this.reasonText.Size = new System.Drawing.Size(341, 70);
            this.reasonText.TabIndex = 1;
            this.reasonText.Text = "ztLabel1";
            this.reasonText.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
            this.reasonText.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small30;
            this.reasonText.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.BebasNeue;
            this.reasonText.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.reasonText.TextImageSeparator = 0;
            this.reasonText.Transparent = true;
            this.reasonText.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // TandAReasonItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.reasonText);
            this.Controls.Add(this.reasonImage);
            this.Name = "TandAReasonItem";
            this.Size = new System.Drawing.Size(458, 95);

            this.OnLoadData += new ZTScrollableListItem.LoadDataEventHandler(this.TandAReasonItem_OnLoadData);
            this.OnClearData += new EventHandler(this.TandAReasonItem_OnClearData);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
    
}
