/*
 * Edits the settings of remote readers stored in the database. ProcessData fills one combo with
 * every reader's MAC address and another with the names of the RemoteReaderMode values. Picking a
 * MAC address loads that reader into the enabled, mode and allow-batch controls. Any change to
 * those controls marks the form as changed. The save header button copies the controls back into
 * the loaded reader and updates it by its MAC address. The back header button asks before
 * discarding unsaved changes and then returns to the maintenance menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;

namespace IxmeTia.Applications.Config {
    public class RemoteReadersUI : ZTBaseWindow {
        #region Members

        #region Graphical members

        private System.ComponentModel.IContainer components;

        private ZTComboBox cmbRemoteReaders;
        private ZTCheckBox chkEnabled;
        private ZTControlText lblRemoteReaderEnabled;
        private ZTControlText lblMode;
        private ZTControlText lblAllowBatch;
        private ZTUserControlBase pnlRemoteReader;
        private ZTCheckBox chkAllowBatch;
        private ZTComboBox cmbMode;
        #endregion

        #region Variable members
        private int accessLevel;

        /// <summary>
        /// Holds the reader loaded for the selected MAC address. It is null when nothing is
        /// selected, and save does nothing in that case.
        /// </summary>
        private RemoteReader remoteReader;
        private string macAddress;

        /// <summary>
        /// Set by any edit to the three setting controls. Cleared after a reader is loaded and
        /// after a successful save.
        /// </summary>
        private bool hasChanged;
        #endregion

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.cmbRemoteReaders = new ZTGraphicLib.Controls.ZTComboBox();
            this.chkEnabled = new ZTGraphicLib.Controls.ZTCheckBox();
            this.lblRemoteReaderEnabled = new ZTGraphicLib.Controls.ZTControlText();
            this.lblMode = new ZTGraphicLib.Controls.ZTControlText();
            this.lblAllowBatch = new ZTGraphicLib.Controls.ZTControlText();
            this.pnlRemoteReader = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.cmbMode = new ZTGraphicLib.Controls.ZTComboBox();
            this.chkAllowBatch = new ZTGraphicLib.Controls.ZTCheckBox();
            this.headerCtrl.SuspendLayout();
            this.pnlRemoteReader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // btnHeaderDx1
            // 
            this.btnHeaderDx1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.SaveGreen48;
            this.btnHeaderDx1.Visible = true;
            this.btnHeaderDx1.Click += new System.EventHandler(this.btnHeaderDx1_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // cmbRemoteReaders
            // 
            this.cmbRemoteReaders.Location = new System.Drawing.Point(3, 0);
            this.cmbRemoteReaders.Name = "cmbRemoteReaders";
            this.cmbRemoteReaders.Size = new System.Drawing.Size(441, 34);
            this.cmbRemoteReaders.TabIndex = 5;
            this.cmbRemoteReaders.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny_Medium;
            this.cmbRemoteReaders.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.cmbRemoteReaders.SelectedIndexChanged += new System.EventHandler(this.cmbRemoteReaders_SelectedIndexChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.chkEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.chkEnabled.Location = new System.Drawing.Point(268, 52);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(148, 25);
            this.chkEnabled.TabIndex = 39;
            this.chkEnabled.CheckStateChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblRemoteReaderEnabled
            // 
            this.lblRemoteReaderEnabled.AllowScrolling = false;
            this.lblRemoteReaderEnabled.AutosizeHeightToText = false;
            this.lblRemoteReaderEnabled.AutoSizeToImage = false;
            this.lblRemoteReaderEnabled.AutosizeWidthToText = false;
            this.lblRemoteReaderEnabled.BorderThickness = new int[4];
            this.lblRemoteReaderEnabled.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblRemoteReaderEnabled.HexBackColor = "#C0-C0-C0";
            this.lblRemoteReaderEnabled.HexBorderColor = "#A0-A0-A0";
            this.lblRemoteReaderEnabled.HexDisabledColor = "#C0-C0-C0";
            this.lblRemoteReaderEnabled.HexForeColor = "#54-54-54";
            this.lblRemoteReaderEnabled.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblRemoteReaderEnabled.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblRemoteReaderEnabled.ImageFromPathFile = "";
            this.lblRemoteReaderEnabled.ImageNullColor = System.Drawing.Color.White;
            this.lblRemoteReaderEnabled.Location = new System.Drawing.Point(64, 52);
            this.lblRemoteReaderEnabled.Multiline = false;
            this.lblRemoteReaderEnabled.Name = "lblRemoteReaderEnabled";
            this.lblRemoteReaderEnabled.Size = new System.Drawing.Size(198, 31);
            this.lblRemoteReaderEnabled.TabIndex = 41;
            this.lblRemoteReaderEnabled.Text = "Enabled";
            this.lblRemoteReaderEnabled.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblRemoteReaderEnabled.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.lblRemoteReaderEnabled.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.lblRemoteReaderEnabled.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblRemoteReaderEnabled.TextImageSeparator = 0;
            this.lblRemoteReaderEnabled.Transparent = true;
            this.lblRemoteReaderEnabled.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.SingleLine;
            // 
            // lblMode
            // 
            this.lblMode.AllowScrolling = false;
            this.lblMode.AutosizeHeightToText = false;
            this.lblMode.AutoSizeToImage = false;
            this.lblMode.AutosizeWidthToText = false;
            this.lblMode.BorderThickness = new int[4];
            this.lblMode.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMode.HexBackColor = "#C0-C0-C0";
            this.lblMode.HexBorderColor = "#A0-A0-A0";
            this.lblMode.HexDisabledColor = "#C0-C0-C0";
            this.lblMode.HexForeColor = "#54-54-54";
            this.lblMode.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMode.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMode.ImageFromPathFile = "";
            this.lblMode.ImageNullColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(64, 142);
            this.lblMode.Multiline = false;
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(198, 31);
            this.lblMode.TabIndex = 42;
            this.lblMode.Text = "Mode";
            this.lblMode.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMode.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.lblMode.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.lblMode.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblMode.TextImageSeparator = 0;
            this.lblMode.Transparent = true;
            this.lblMode.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.SingleLine;
            // 
            // lblAllowBatch
            // 
            this.lblAllowBatch.AllowScrolling = false;
            this.lblAllowBatch.AutosizeHeightToText = false;
            this.lblAllowBatch.AutoSizeToImage = false;
            this.lblAllowBatch.AutosizeWidthToText = false;
            this.lblAllowBatch.BorderThickness = new int[4];
            this.lblAllowBatch.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblAllowBatch.HexBackColor = "#C0-C0-C0";
            this.lblAllowBatch.HexBorderColor = "#A0-A0-A0";
            this.lblAllowBatch.HexDisabledColor = "#C0-C0-C0";
            this.lblAllowBatch.HexForeColor = "#54-54-54";
            this.lblAllowBatch.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblAllowBatch.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblAllowBatch.ImageFromPathFile = "";
            this.lblAllowBatch.ImageNullColor = System.Drawing.Color.White;
            this.lblAllowBatch.Location = new System.Drawing.Point(64, 188);
            this.lblAllowBatch.Multiline = false;
            this.lblAllowBatch.Name = "lblAllowBatch";
            this.lblAllowBatch.Size = new System.Drawing.Size(198, 31);
            this.lblAllowBatch.TabIndex = 44;
            this.lblAllowBatch.Text = "Allow batch";
            this.lblAllowBatch.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblAllowBatch.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.lblAllowBatch.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.lblAllowBatch.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblAllowBatch.TextImageSeparator = 0;
            this.lblAllowBatch.Transparent = true;
            this.lblAllowBatch.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.SingleLine;
            // 
            // pnlRemoteReader
            // 
            this.pnlRemoteReader.AllowScrolling = true;
            this.pnlRemoteReader.AutoScroll = true;
            this.pnlRemoteReader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.pnlRemoteReader.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.pnlRemoteReader.BorderThickness = new int[4];
            this.pnlRemoteReader.Controls.Add(this.cmbMode);
            this.pnlRemoteReader.Controls.Add(this.chkAllowBatch);
            this.pnlRemoteReader.Controls.Add(this.cmbRemoteReaders);
            this.pnlRemoteReader.Controls.Add(this.chkEnabled);
            this.pnlRemoteReader.Controls.Add(this.lblRemoteReaderEnabled);
            this.pnlRemoteReader.Controls.Add(this.lblMode);
            this.pnlRemoteReader.Controls.Add(this.lblAllowBatch);
            this.pnlRemoteReader.HexBackColor = "#F3-F3-F3";
            this.pnlRemoteReader.HexBorderColor = "#A0-A0-A0";
            this.pnlRemoteReader.Location = new System.Drawing.Point(19, 151);
            this.pnlRemoteReader.Name = "pnlRemoteReader";
            this.pnlRemoteReader.Size = new System.Drawing.Size(444, 492);
            this.pnlRemoteReader.TabIndex = 52;
            this.pnlRemoteReader.Transparent = true;
            // 
            // cmbMode
            // 
            this.cmbMode.Location = new System.Drawing.Point(268, 145);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(175, 28);
            this.cmbMode.TabIndex = 46;
            this.cmbMode.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.cmbMode.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.cmbMode.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkAllowBatch
            // 
            this.chkAllowBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.chkAllowBatch.ForeColor = System.Drawing.Color.DimGray;
            this.chkAllowBatch.Location = new System.Drawing.Point(268, 194);
            this.chkAllowBatch.Name = "chkAllowBatch";
            this.chkAllowBatch.Size = new System.Drawing.Size(148, 25);
            this.chkAllowBatch.TabIndex = 45;
            this.chkAllowBatch.CheckStateChanged += new System.EventHandler(this.controlChanged);
            // 
            // RemoteReadersUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlRemoteReader);
            this.Name = "RemoteReadersUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.pnlRemoteReader, 0);
            this.headerCtrl.ResumeLayout(false);
            this.pnlRemoteReader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public RemoteReadersUI() {
            InitializeComponent();
        }

        public RemoteReadersUI(string language, int _accessLevel)
            : base("Configuration", language) {
            InitializeComponent();
            _needThreadsSuspended = true;
            // The configured timeout is in seconds and is stored in milliseconds, so 30 becomes
            // 30000.
            _timeout = ZTConfiguration.Configuration.GetValueAsInt(ZTConfiguration.SectionDef.GENERAL,
                ZTConfiguration.ParamDef.CONF_UI_TIMEOUT_SEC) * 1000;
            accessLevel = _accessLevel;
        }

        public override bool ProcessData() {
            try {
                List<RemoteReader> remoteReaders = RemoteReadersDBWrapper.GetAllBy(string.Empty).ToList();
                for (int i = 0; i < remoteReaders.Count; i++) {
                    // Adds one combo item per reader, in the order the wrapper returns them.
                    cmbRemoteReaders.Items.Add(remoteReaders[i].MACAddress);
                }
                // These are the enum names as strings. LoadRemoteReaderDetails selects the mode by
                // the reader's Mode.ToString(), so it matches one of these items.
                List<string> modes = EnumHelper.GetValuesAsStrings(typeof(RemoteReaderMode));
                modes.ForEach(delegate(String mode) { cmbMode.Items.Add(mode); });

                return true;
            } catch (Exception ex) {
                // Removes any addresses added before the failure, so the list is never left half
                // filled.
                cmbRemoteReaders.Items.Clear();
                ExceptionManager.ManageClassException(ex);

                bool confirmation;
                ShowMsgBoxError(GetApplicationStringLocalized("remoteReadersLoadingError", "Error loading remote readers"), out confirmation);
                return false;
            }
        }

        private void LoadRemoteReaderDetails() {
            chkEnabled.Checked = remoteReader.Enabled;
            cmbMode.SelectedItem = remoteReader.Mode.ToString();
            chkAllowBatch.Checked = remoteReader.AllowBatch;
        }

        private void SaveData() {
            remoteReader.Enabled = this.chkEnabled.Checked;
            // Turns the selected mode name back into the enum value, the reverse of what
            // LoadRemoteReaderDetails does.
            remoteReader.Mode = (RemoteReaderMode)EnumHelper.GetEnumFromString(typeof(RemoteReaderMode), 
                                                                                cmbMode.SelectedItem.ToString());
            remoteReader.AllowBatch = this.chkAllowBatch.Checked;
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e) {
            bool enableControl = false;
            // True when nothing changed, in which case no question is shown thanks to
            // short-circuiting. Otherwise it takes the answer to the warning question. When
            // nothing changed, enableControl stays false.
            bool messageResult = !hasChanged 
                || (hasChanged 
                    && ShowMsgBoxQuestion(CommonUtilities.Localization.Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"),
                        CommonUtilities.Localization.Localize.GetStringLocalized("Configuration",
                            "eventValuesChanged", "One or more values have been changed. Do you want to proceed anyways?"),
                        out enableControl));
            // If the question sets its out flag, the window stays open without navigating.
            if (enableControl) {
                return;
            }

            if (messageResult) {
                RequestNewWindow(typeof (MaintenanceMenuUI), string.Empty, accessLevel);
            }
        }

        private void cmbRemoteReaders_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbRemoteReaders.SelectedItem != null) {
                macAddress = cmbRemoteReaders.SelectedItem.ToString();
                // Single quotes are doubled so that the address stays inside the quoted filter
                // literal, so O'X becomes 'O''X'.
                remoteReader = RemoteReadersDBWrapper.GetOneRemoteReader("MAC_ADDRESS='" + macAddress.Replace("'", "''") + "'");
                LoadRemoteReaderDetails();
                // Reset after loading, because setting the controls above raises their change
                // events, which would otherwise mark the freshly loaded reader as edited.
                hasChanged = false;
            } else {
                remoteReader = null;
            }
        }

        private void btnHeaderDx1_Click(object sender, EventArgs e) {
            if (remoteReader == null) {
                return;
            }

            bool enableControl;
            if (hasChanged) {
                SaveData();
                // The update is keyed by the address kept from the selection. On failure
                // hasChanged stays true, so the user can try saving again.
                if (RemoteReadersDBWrapper.UpdateRemoteReader(macAddress, remoteReader)) {
                    hasChanged = false;
                    ShowMsgBoxInfo(GetApplicationStringLocalized("remoteReaderSaved", "Remote reader data successfully saved !"), out enableControl);
                } else {
                    ShowMsgBoxError(GetApplicationStringLocalized("remoteReaderSavingError", "An error occurred while saving"), out enableControl);
                }
            } else {
                ShowMsgBoxWarning(Localize.GetStringLocalized("Configuration", "nothingToSave", "Nothing to save"), out enableControl);
            }
        }

        /// <summary>
        /// Shared by the enabled and allow-batch check boxes and by the mode combo's text change.
        /// </summary>
        private void controlChanged(object sender, EventArgs e) {
            hasChanged = true;
        }
    }
}
