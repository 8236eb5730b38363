/*
 * Shows one row of a scrollable maintenance menu: a 64-pixel icon on the left and a caption beside
 * it. The list drives the row through two events wired in InitializeComponent. OnLoadData fills
 * the row from a MaintenanceMenuButton, and OnClearData empties it so the row can be reused for
 * other data.
 */
using System;

using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.Config
{
    public class MaintenanceMenuItem : ZTScrollableListItem
    {
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText lblCaption;
        private ZTGraphicLib.Controls.ZTControl imageButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two child controls, keeps the icon hidden until data arrives and subscribes
        /// the load and clear handlers, so the constructor must call it before the row is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new ZTGraphicLib.Controls.ZTControlText();
            this.imageButton = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AllowScrolling = false;
            this.lblCaption.AutosizeHeightToText = false;
            this.lblCaption.AutoSizeToImage = false;
            this.lblCaption.AutosizeWidthToText = false;
            this.lblCaption.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblCaption.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCaption.HexBackColor = "#C0-C0-C0";
            this.lblCaption.HexBorderColor = "#A0-A0-A0";
            this.lblCaption.HexDisabledColor = "#A9-A9-A9";
            this.lblCaption.HexForeColor = "#54-54-54";
            this.lblCaption.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCaption.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaption.ImageFromPathFile = "";
            this.lblCaption.ImageNullColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(73, 6);
            this.lblCaption.Multiline = false;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(454, 68);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Description";
            this.lblCaption.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaption.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraLarge;
            this.lblCaption.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.lblCaption.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCaption.TextImageSeparator = 0;
            this.lblCaption.Transparent = true;
            this.lblCaption.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            // 
            // imageButton
            // 
            this.imageButton.AllowScrolling = false;
            this.imageButton.AutoSizeToImage = false;
            this.imageButton.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.imageButton.HexBackColor = "#C0-C0-C0";
            this.imageButton.HexBorderColor = "#A0-A0-A0";
            this.imageButton.HexDisabledColor = "#A9-A9-A9";
            this.imageButton.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.imageButton.ImageFromPathFile = "";
            this.imageButton.ImageNullColor = System.Drawing.Color.White;
            this.imageButton.Location = new System.Drawing.Point(3, 7);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(64, 64);
            this.imageButton.TabIndex = 6;
            this.imageButton.Transparent = true;
            this.imageButton.Visible = false;
            // 
            // MaintenanceMenuItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.imageButton);
            this.Controls.Add(this.lblCaption);
            this.Name = "MaintenanceMenuItem";
            this.Size = new System.Drawing.Size(530, 77);
            this.OnClearData += new System.EventHandler(this.MaintenanceMenuItem_OnClearData);
            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.MaintenanceMenuItem_OnLoadData);
            this.ResumeLayout(false);
        }

        public MaintenanceMenuItem()
        {
            InitializeComponent();
        }

        private void MaintenanceMenuItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Any other kind of data object leaves the row exactly as it was.
            if (e.DataObject is MaintenanceMenuButton)
            {
                // Selection is read from the list at each load, so the highlight follows whichever
                // row is selected when data is bound.
                if (sender.isSelected)
                {
                    this.lblCaption.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.BlueBackground;
                    lblCaption.BorderThickness = new int[] { 1, 1, 1, 1 };
                }
                else
                {
                    this.lblCaption.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.WhiteBackground;
                    lblCaption.BorderThickness = new int[] { 0, 0, 0, 0 };
                }

                this.imageButton.Image = (e.DataObject as MaintenanceMenuButton).Image;
                this.imageButton.Visible = true;

                this.lblCaption.Text = (e.DataObject as MaintenanceMenuButton).Caption;
            }
        }

        /// <summary>
        /// Caption background and border stay as last set; the next load sets them again.
        /// </summary>
        private void MaintenanceMenuItem_OnClearData(object sender, EventArgs e)
        {
            this.imageButton.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.imageButton.Visible = false;
            this.lblCaption.Text = string.Empty;
        }
    }
}
