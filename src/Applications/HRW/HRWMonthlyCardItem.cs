/*
 * Displays one day of a time card as a row of a scrollable list, filled from a TimeCardRow. On the
 * load-data event the row first resets every child control through ClearControls, then sets its
 * background by day parity and shows the day, an anomaly marker, the stamp times, the
 * justification value and description, and a request number. OnLoad saves the description label's
 * designer position and size. ClearControls restores them, because anomaly rows move that label
 * and widen it.
 */
namespace IxmeTia.Applications.HRW
{
    using CommonUtilities.ExtensionMethods;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using IxmeTia.Interfaces.HRW;
    using IxmeTia.Interfaces.HRW.Classes;
    using ZTGraphicLib.Controls;

    public class HRWMonthlyCardItem : ZTScrollableListItem
    {
        private IContainer components;
        private ZTControlText lblStamps;
        private ZTControl mandatoryAnomaly;
        private ZTControlText lblJustificationFormattedValue;
        private ZTControlText lblDay;
        private ZTControlText lblJustificationDescription;
        private ZTControlText lblRequestNumber;
        /// <summary>
        /// Snapshot of the description label's geometry, taken in OnLoad, so that widening it for
        /// an anomaly does not carry over into later rows.
        /// </summary>
        private Point originalDescriptionLocation;
        private Size originalDescriptionSize;

        public HRWMonthlyCardItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the row to blank: it empties every text, hides every child, and restores the
        /// description's color and geometry; the anomaly marker's back color is left as it was.
        /// </summary>
        private void ClearControls()
        {
            this.Transparent = true;
            this.lblDay.Text = string.Empty;
            this.lblDay.Visible = false;
            this.mandatoryAnomaly.Visible = false;
            this.lblStamps.Text = string.Empty;
            this.lblStamps.Visible = false;
            this.lblJustificationFormattedValue.Text = string.Empty;
            this.lblJustificationFormattedValue.Visible = false;
            this.lblJustificationDescription.Location = this.originalDescriptionLocation;
            this.lblJustificationDescription.Size = this.originalDescriptionSize;
            this.lblJustificationDescription.HexForeColor = "#4B-4B-4B";
            this.lblJustificationDescription.Text = string.Empty;
            this.lblJustificationDescription.Visible = false;
            this.lblRequestNumber.Text = string.Empty;
            this.lblRequestNumber.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void HRWMonthlyCardItem_OnClearData(object sender, EventArgs e)
        {
            this.ClearControls();
        }

        /// <summary>
        /// Data objects that are not a TimeCardRow are ignored, and the item keeps whatever it
        /// showed before.
        /// </summary>
        private void HRWMonthlyCardItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            if (e.DataObject is TimeCardRow)
            {
                this.ClearControls();
                TimeCardRow dataObject = e.DataObject as TimeCardRow;
                this.Transparent = false;
                // Alternating shades by day of month: day 14 gives "#E8-E8-E8" and day 15 gives
                // "#F3-F3-F3".
                if ((dataObject.Day.Day % 2) == 0)
                {
                    this.HexBackColor = "#E8-E8-E8";
                }
                else
                {
                    this.HexBackColor = "#F3-F3-F3";
                }
                if (dataObject.ShowDay)
                {
                    this.lblDay.Visible = dataObject.ShowDay;
                    this.lblDay.Text = CommonUtilities.Localization.Localize.GetFormattedDateTime(dataObject.Day, "dd ddd").Trim().ToUpper();
                }
                // Any type other than Anomaly or NVAnomaly still shows the marker, but in whatever
                // back color it last had.
                if (dataObject.IsAnomaly && (dataObject.AnomalyType != DisplayAnomalyType.None))
                {
                    if (dataObject.AnomalyType == DisplayAnomalyType.Anomaly)
                    {
                        this.mandatoryAnomaly.HexBackColor = "#E5-14-00";
                    }
                    else if (dataObject.AnomalyType == DisplayAnomalyType.NVAnomaly)
                    {
                        this.mandatoryAnomaly.HexBackColor = "#FF-FF-00";
                    }
                    this.mandatoryAnomaly.Visible = true;
                }
                // Each stamp is appended as HH:mm plus a space, so 08:00 and 12:30 give "08:00
                // 12:30 "; an empty collection shows an empty label, while null leaves it hidden.
                if (dataObject.Stamps != null)
                {
                    this.lblStamps.Visible = true;
                    foreach (Stamp stamp in dataObject.Stamps)
                    {
                        this.lblStamps.Text = this.lblStamps.Text + (CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(stamp.Time, "HH:mm").Trim() + " ");
                    }
                }
                // FormattedValue and Description are trimmed directly, so a null throws;
                // whitespace-only text hides the label but is still assigned.
                this.lblJustificationFormattedValue.Visible = !string.IsNullOrEmpty(dataObject.FormattedValue.Trim());
                this.lblJustificationFormattedValue.Text = dataObject.FormattedValue;
                this.lblJustificationDescription.Visible = !string.IsNullOrEmpty(dataObject.Description.Trim());
                this.lblJustificationDescription.Text = dataObject.Description;
                // The description takes over the formatted value's slot and adds its width, e.g.
                // designer widths 123 + 77 = 200.
                if (dataObject.IsAnomaly)
                {
                    this.lblJustificationDescription.HexForeColor = "#FF-00-00";
                    this.lblJustificationDescription.Location = this.lblJustificationFormattedValue.Location;
                    this.lblJustificationDescription.Size = new Size(this.lblJustificationDescription.Width + this.lblJustificationFormattedValue.Width, this.lblJustificationDescription.Height);
                }
                // Zero or negative numbers hide the label; its back color comes from the request
                // type.
                this.lblRequestNumber.Visible = dataObject.RequestNumber > 0;
                this.lblRequestNumber.Text = dataObject.RequestNumber.ToString();
                this.lblRequestNumber.HexBackColor = PersonalRequest.RequestStatusColor(dataObject.RequestType);
            }
        }

        /// <summary>
        /// Designer-style layout of the six children. It also subscribes the clear and load
        /// handlers, which are the only way rows get filled.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStamps = new ZTControlText();
            this.lblJustificationFormattedValue = new ZTControlText();
            this.mandatoryAnomaly = new ZTControl();
            this.lblDay = new ZTControlText();
            this.lblJustificationDescription = new ZTControlText();
            this.lblRequestNumber = new ZTControlText();
            base.SuspendLayout();
            this.lblStamps.AllowScrolling = false;
            this.lblStamps.AutosizeHeightToText = false;
            this.lblStamps.AutoSizeToImage = false;
            this.lblStamps.AutosizeWidthToText = false;
            int[] array = new int[4];
            this.lblStamps.BorderThickness = array;
            this.lblStamps.DisplayStyle = ZTControlText.DisplayStyles.Draw3D;
            this.lblStamps.HexBackColor = "#C0-C0-C0";
            this.lblStamps.HexBorderColor = "#A0-A0-A0";
            this.lblStamps.HexDisabledColor = "#A9-A9-A9";
            this.lblStamps.HexForeColor = "#4B-4B-4B";
            this.lblStamps.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblStamps.ImageAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblStamps.ImageFromPathFile = "";
            this.lblStamps.ImageNullColor = Color.White;
            this.lblStamps.Location = new Point(0xc9, 2);
            this.lblStamps.Multiline = false;
            this.lblStamps.Name = "lblStamps";
            this.lblStamps.Size = new Size(0x91, 50);
            this.lblStamps.TabIndex = 0;
            this.lblStamps.Text = null;
            this.lblStamps.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblStamps.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Pix15;
            this.lblStamps.TextFontName = ZTControlText.FontName.Consolas;
            this.lblStamps.TextImageRelation = ZTControlText.TextImageRelations.TextAboveImage;
            this.lblStamps.TextImageSeparator = 0;
            this.lblStamps.Transparent = true;
            this.lblStamps.Visible = false;
            this.lblStamps.WrapMode = ZTControlText.TextWrapMode.TextWrap;
            this.lblJustificationFormattedValue.AllowScrolling = false;
            this.lblJustificationFormattedValue.AutosizeHeightToText = false;
            this.lblJustificationFormattedValue.AutoSizeToImage = false;
            this.lblJustificationFormattedValue.AutosizeWidthToText = false;
            int[] numArray2 = new int[4];
            this.lblJustificationFormattedValue.BorderThickness = numArray2;
            this.lblJustificationFormattedValue.DisplayStyle = ZTControlText.DisplayStyles.Draw3D;
            this.lblJustificationFormattedValue.HexBackColor = "#C0-C0-C0";
            this.lblJustificationFormattedValue.HexBorderColor = "#A0-A0-A0";
            this.lblJustificationFormattedValue.HexDisabledColor = "#A9-A9-A9";
            this.lblJustificationFormattedValue.HexForeColor = "#4B-4B-4B";
            this.lblJustificationFormattedValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblJustificationFormattedValue.ImageAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblJustificationFormattedValue.ImageFromPathFile = "";
            this.lblJustificationFormattedValue.ImageNullColor = Color.White;
            this.lblJustificationFormattedValue.Location = new Point(0x160, 3);
            this.lblJustificationFormattedValue.Multiline = false;
            this.lblJustificationFormattedValue.Name = "lblJustificationFormattedValue";
            this.lblJustificationFormattedValue.Size = new Size(0x4d, 50);
            this.lblJustificationFormattedValue.TabIndex = 1;
            this.lblJustificationFormattedValue.Text = null;
            this.lblJustificationFormattedValue.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblJustificationFormattedValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Pix15;
            this.lblJustificationFormattedValue.TextFontName = ZTControlText.FontName.Dutch801BTXBold;
            this.lblJustificationFormattedValue.TextImageRelation = ZTControlText.TextImageRelations.TextAboveImage;
            this.lblJustificationFormattedValue.TextImageSeparator = 0;
            this.lblJustificationFormattedValue.Transparent = true;
            this.lblJustificationFormattedValue.Visible = false;
            this.lblJustificationFormattedValue.WrapMode = ZTControlText.TextWrapMode.TextWrap;
            this.mandatoryAnomaly.AllowScrolling = false;
            this.mandatoryAnomaly.AutoSizeToImage = false;
            int[] numArray3 = new int[4];
            this.mandatoryAnomaly.BorderThickness = numArray3;
            this.mandatoryAnomaly.HexBackColor = "#E5-14-00";
            this.mandatoryAnomaly.HexBorderColor = "#A0-A0-A0";
            this.mandatoryAnomaly.HexDisabledColor = "#C0-C0-C0";
            this.mandatoryAnomaly.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.mandatoryAnomaly.ImageFromPathFile = "";
            this.mandatoryAnomaly.ImageNullColor = Color.White;
            this.mandatoryAnomaly.Location = new Point(0x5d, 3);
            this.mandatoryAnomaly.Name = "mandatoryAnomaly";
            this.mandatoryAnomaly.Size = new Size(0x30, 0x30);
            this.mandatoryAnomaly.TabIndex = 2;
            this.mandatoryAnomaly.Transparent = false;
            this.mandatoryAnomaly.Visible = false;
            this.lblDay.AllowScrolling = false;
            this.lblDay.AutosizeHeightToText = false;
            this.lblDay.AutoSizeToImage = false;
            this.lblDay.AutosizeWidthToText = false;
            int[] numArray4 = new int[4];
            this.lblDay.BorderThickness = numArray4;
            this.lblDay.DisplayStyle = ZTControlText.DisplayStyles.Draw3D;
            this.lblDay.HexBackColor = "#C0-C0-C0";
            this.lblDay.HexBorderColor = "#A0-A0-A0";
            this.lblDay.HexDisabledColor = "#A9-A9-A9";
            this.lblDay.HexForeColor = "#4B-4B-4B";
            this.lblDay.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDay.ImageAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblDay.ImageFromPathFile = "";
            this.lblDay.ImageNullColor = Color.White;
            this.lblDay.Location = new Point(3, 3);
            this.lblDay.Multiline = false;
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(0x54, 50);
            this.lblDay.TabIndex = 3;
            this.lblDay.Text = null;
            this.lblDay.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblDay.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Pix15;
            this.lblDay.TextFontName = ZTControlText.FontName.Consolas;
            this.lblDay.TextImageRelation = ZTControlText.TextImageRelations.TextAboveImage;
            this.lblDay.TextImageSeparator = 0;
            this.lblDay.Transparent = true;
            this.lblDay.Visible = false;
            this.lblDay.WrapMode = ZTControlText.TextWrapMode.TextWrap;
            this.lblJustificationDescription.AllowScrolling = false;
            this.lblJustificationDescription.AutosizeHeightToText = false;
            this.lblJustificationDescription.AutoSizeToImage = false;
            this.lblJustificationDescription.AutosizeWidthToText = false;
            int[] numArray5 = new int[4];
            this.lblJustificationDescription.BorderThickness = numArray5;
            this.lblJustificationDescription.DisplayStyle = ZTControlText.DisplayStyles.Draw3D;
            this.lblJustificationDescription.HexBackColor = "#C0-C0-C0";
            this.lblJustificationDescription.HexBorderColor = "#A0-A0-A0";
            this.lblJustificationDescription.HexDisabledColor = "#A9-A9-A9";
            this.lblJustificationDescription.HexForeColor = "#4B-4B-4B";
            this.lblJustificationDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblJustificationDescription.ImageAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblJustificationDescription.ImageFromPathFile = "";
            this.lblJustificationDescription.ImageNullColor = Color.White;
            this.lblJustificationDescription.Location = new Point(0x1b3, 3);
            this.lblJustificationDescription.Multiline = false;
            this.lblJustificationDescription.Name = "lblJustificationDescription";
            this.lblJustificationDescription.Size = new Size(0x7b, 50);
            this.lblJustificationDescription.TabIndex = 9;
            this.lblJustificationDescription.Text = null;
            this.lblJustificationDescription.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblJustificationDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Pix15;
            this.lblJustificationDescription.TextFontName = ZTControlText.FontName.Consolas;
            this.lblJustificationDescription.TextImageRelation = ZTControlText.TextImageRelations.TextAboveImage;
            this.lblJustificationDescription.TextImageSeparator = 0;
            this.lblJustificationDescription.Transparent = true;
            this.lblJustificationDescription.Visible = false;
            this.lblJustificationDescription.WrapMode = ZTControlText.TextWrapMode.TextWrap;
            this.lblRequestNumber.AllowScrolling = false;
            this.lblRequestNumber.AutosizeHeightToText = false;
            this.lblRequestNumber.AutoSizeToImage = false;
            this.lblRequestNumber.AutosizeWidthToText = false;
            int[] numArray6 = new int[4];
            this.lblRequestNumber.BorderThickness = numArray6;
            this.lblRequestNumber.DisplayStyle = ZTControlText.DisplayStyles.Draw3D;
            this.lblRequestNumber.HexBackColor = "#C0-C0-C0";
            this.lblRequestNumber.HexBorderColor = "#A0-A0-A0";
            this.lblRequestNumber.HexDisabledColor = "#A9-A9-A9";
            this.lblRequestNumber.HexForeColor = "#4B-4B-4B";
            this.lblRequestNumber.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblRequestNumber.ImageAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblRequestNumber.ImageFromPathFile = "";
            this.lblRequestNumber.ImageNullColor = Color.White;
            this.lblRequestNumber.Location = new Point(570, 5);
            this.lblRequestNumber.Multiline = false;
            this.lblRequestNumber.Name = "lblRequestNumber";
            this.lblRequestNumber.Size = new Size(0x30, 0x30);
            this.lblRequestNumber.TabIndex = 11;
            this.lblRequestNumber.Text = "Value";
            this.lblRequestNumber.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.lblRequestNumber.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Pix15;
            this.lblRequestNumber.TextFontName = ZTControlText.FontName.Dutch801BTXBold;
            this.lblRequestNumber.TextImageRelation = ZTControlText.TextImageRelations.TextAboveImage;
            this.lblRequestNumber.TextImageSeparator = 0;
            this.lblRequestNumber.Transparent = false;
            this.lblRequestNumber.Visible = false;
            this.lblRequestNumber.WrapMode = ZTControlText.TextWrapMode.TextWrap;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.lblRequestNumber);
            base.Controls.Add(this.lblJustificationDescription);
            base.Controls.Add(this.lblDay);
            base.Controls.Add(this.mandatoryAnomaly);
            base.Controls.Add(this.lblJustificationFormattedValue);
            base.Controls.Add(this.lblStamps);
            base.Name = "HRWMonthlyCardItem";
            base.Size = new Size(0x26b, 0x3b);
            base.OnClearData += new EventHandler(this.HRWMonthlyCardItem_OnClearData);
            base.OnLoadData += new LoadDataEventHandler(this.HRWMonthlyCardItem_OnLoadData);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Captured after base.OnLoad, from the designer values; ClearControls relies on these
        /// fields for restoring the description.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.originalDescriptionLocation = this.lblJustificationDescription.Location;
            this.originalDescriptionSize = this.lblJustificationDescription.Size;
        }
    }
}
