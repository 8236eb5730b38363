/*
 * A scrollable-list row that shows one shift activity event as bold, word-wrapped text. When the
 * list loads data into the row, the load handler writes the event's time and description into the
 * label. When the list clears the row, the clear handler empties the label.
 */
using System;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using System.Drawing;
using ZTUtilities;
using System.Windows.Forms;
using IxmeTia.Interfaces.HUT.Classes;

namespace IxmeTia.Applications.HUT
{
    public class HUTMyShiftDetailsItem : ZTScrollableListItem
	{
        private System.ComponentModel.IContainer components;
        private ZTControlText shiftActivityEvent;

        public HUTMyShiftDetailsItem()
		{
			InitializeComponent();			
        }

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
            this.shiftActivityEvent = new ZTControlText();
            this.SuspendLayout();
            // 
            // shiftActivityEvent
            // 
            this.shiftActivityEvent.AutosizeHeightToText = false;
            this.shiftActivityEvent.AutoSizeToImage = false;
            this.shiftActivityEvent.AutosizeWidthToText = false;
            this.shiftActivityEvent.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.shiftActivityEvent.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.shiftActivityEvent.HexBackColor = "#C0-C0-C0";
            this.shiftActivityEvent.HexBorderColor = "#A0-A0-A0";
            this.shiftActivityEvent.HexDisabledColor = "#A9-A9-A9";
            this.shiftActivityEvent.HexForeColor = "#54-54-54";
            this.shiftActivityEvent.Image = ZTStoredImage.None;
            this.shiftActivityEvent.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.shiftActivityEvent.ImageFromPathFile = "";
            this.shiftActivityEvent.ImageNullColor = System.Drawing.Color.White;
            this.shiftActivityEvent.Location = new System.Drawing.Point(3, 3);
            this.shiftActivityEvent.Multiline = true;
            this.shiftActivityEvent.Name = "shiftActivityEvent";
            this.shiftActivityEvent.Size = new System.Drawing.Size(393, 50);
            this.shiftActivityEvent.TabIndex = 7;
            this.shiftActivityEvent.Text = "ztLabel1";
            this.shiftActivityEvent.TextAlign = ZTControlText.ContentAlignment.TopLeft;
            this.shiftActivityEvent.TextDimension = FontDimension.Medium;
            this.shiftActivityEvent.TextFontName = ZTControlText.FontName.Bold;
            this.shiftActivityEvent.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.shiftActivityEvent.TextImageSeparator = 0;
            this.shiftActivityEvent.Transparent = true;
            this.shiftActivityEvent.WrapMode = ZTControlText.TextWrapMode.WordWrap;
            // 
            // HUTMyShiftDetailsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.shiftActivityEvent);
            this.Name = "HUTMyShiftDetailsItem";
            this.Size = new System.Drawing.Size(409, 57);
            this.OnLoadData += new ZTScrollableListItem.LoadDataEventHandler(this.HUTMyShiftDetailsItem_OnLoadData);
            this.OnClearData += new System.EventHandler(this.HUTMyShiftDetailsItem_OnClearData);
            this.ResumeLayout(false);
        }

        private void HUTMyShiftDetailsItem_OnClearData(object sender, EventArgs e)
        {
            this.shiftActivityEvent.Text = string.Empty;            
        }

        private void HUTMyShiftDetailsItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Any data object that is not a ShiftActivityEvent casts to null, so the label keeps
            // its previous text.
            ShiftActivityEvent shiftEvent = e.DataObject as ShiftActivityEvent;
            if (null != shiftEvent)
            {
                ShiftEvent activityEvent = shiftEvent.ActivityEvent;
                // Time "08:00" with description "Start" gives "08:00 Start"; a null or empty time
                // shows only the description, with no leading space.
                this.shiftActivityEvent.Text =
                    (!string.IsNullOrEmpty(activityEvent.Time) ? activityEvent.Time + " " + activityEvent.Description : activityEvent.Description);
            }
		}
	}
}
