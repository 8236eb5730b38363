/*
 * A scrollable-list row that shows one employee name for a workgroup shift on a single
 * non-wrapping line. The load handler writes the name into the label, and the clear handler
 * empties it when the list clears the row.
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
    public class HUTWorkgroupShiftDetailsItem : ZTScrollableListItem
	{
        private System.ComponentModel.IContainer components;
        private ZTControlText shiftDetails;

        public HUTWorkgroupShiftDetailsItem()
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
            this.shiftDetails = new ZTControlText();
            this.SuspendLayout();
            // 
            // shiftDetails
            // 
            this.shiftDetails.AutosizeHeightToText = false;
            this.shiftDetails.AutoSizeToImage = false;
            this.shiftDetails.AutosizeWidthToText = false;
            this.shiftDetails.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.shiftDetails.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.shiftDetails.HexBackColor = "#C0-C0-C0";
            this.shiftDetails.HexBorderColor = "#A0-A0-A0";
            this.shiftDetails.HexDisabledColor = "#A9-A9-A9";
            this.shiftDetails.HexForeColor = "#54-54-54";
            this.shiftDetails.Image = ZTStoredImage.None;
            this.shiftDetails.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.shiftDetails.ImageFromPathFile = "";
            this.shiftDetails.ImageNullColor = System.Drawing.Color.White;
            this.shiftDetails.Location = new System.Drawing.Point(3, 3);
            this.shiftDetails.Multiline = true;
            this.shiftDetails.Name = "shiftDetails";
            this.shiftDetails.Size = new System.Drawing.Size(393, 50);
            this.shiftDetails.TabIndex = 7;
            this.shiftDetails.Text = "ztLabel1";
            this.shiftDetails.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.shiftDetails.TextDimension = FontDimension.Medium;
            this.shiftDetails.TextFontName = ZTControlText.FontName.Bold;
            this.shiftDetails.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.shiftDetails.TextImageSeparator = 0;
            this.shiftDetails.Transparent = true;
            this.shiftDetails.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            // 
            // HUTWorkgroupShiftDetailsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.shiftDetails);
            this.Name = "HUTWorkgroupShiftDetailsItem";
            this.Size = new System.Drawing.Size(409, 57);
            this.OnLoadData += new ZTScrollableListItem.LoadDataEventHandler(this.HUTWorkgroupShiftDetailsItem_OnLoadData);
            this.OnClearData += new System.EventHandler(this.HUTWorkgroupShiftDetailsItem_OnClearData);
            this.ResumeLayout(false);
        }

        private void HUTWorkgroupShiftDetailsItem_OnClearData(object sender, EventArgs e)
        {
            this.shiftDetails.Text = string.Empty;            
        }

        private void HUTWorkgroupShiftDetailsItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Data of any other type casts to null, which leaves the label unchanged.
            ShiftActivityEmployee shiftDetailEmployee = e.DataObject as ShiftActivityEmployee;
            if (null != shiftDetailEmployee)
            {
                // Because wrapping is off, a name wider than the label does not flow onto a second
                // line.
                this.shiftDetails.Text = shiftDetailEmployee.EmployeeName;
            }
		}
	}
}
