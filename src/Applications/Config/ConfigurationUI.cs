/*
 * A configuration window that builds one tab per parameter section from
 * Configuration.ParametersList. Each tab lists the parameters the caller's access level may read,
 * and a parameter is editable only if that level may also write it. The save button validates
 * every tab's controls before saving any, and records whether any save reported true. The other
 * header button then offers an application restart before returning to MaintenanceMenuUI. Soft
 * input panel events shrink the tab control, and hiding the panel restores the height captured at
 * load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities;
using Gfx = ZTGraphicLib.GraphicsObjects;
using IxmeTia.Applications.Config.Components;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTUtilities;

namespace IxmeTia.Applications.Config
{
    internal class ConfigurationUI : ZTBaseWindow
    {
        /// <summary>
        /// Compared against each parameter's ReadMinLevel and WriteMinLevel; a value of 0 makes
        /// Load build no tabs at all.
        /// </summary>
        private int accessLevel;
        /// <summary>
        /// Captured in Load; SIP_SIPHidden restores this value instead of adding the panel height
        /// back.
        /// </summary>
        private int tabApplicationHeight;

        private IContainer components = null;
        private TabControl tabApplication;

        public ConfigurationUI()
        {
            InitializeComponent();
        }

        public ConfigurationUI(String language, int _accessLevel)
            : base("Configuration", language)
        {
            InitializeComponent();

            // The setting is scaled by 1000, so a configured 30 becomes 30000.
            _timeout = Configuration.GetValueAsInt(SectionDef.TIMEOUTS, ParamDef.WINDOWS_TIMEOUT) * 1000;
            _needThreadsSuspended = true;
            accessLevel = _accessLevel;

            // Both handlers are detached in ConfigurationUI_Closing; a new delegate there still
            // matches because delegate equality compares target and method.
            CommonUtilities.OS.Sip.SIPShowed += new EventHandler(this.SIP_SIPShowed);
            CommonUtilities.OS.Sip.SIPHidden += new EventHandler(this.SIP_SIPHidden);
        }

        private void AddParameter(Parameter par, bool enabled)
        {
            Boolean found = false;

            foreach (TabPage tab in tabApplication.TabPages)
            {
                // Tabs are matched by the Name set below from par.Section, and a tab is created
                // only when none matches, so each section gets exactly one tab.
                if (tab.Name == par.Section.ToString())
                {
                    found = true;
                    this.AddParamControlToTabSection(tab, par, enabled);
                    Application.DoEvents();
                }
            }

            if (!found)
            {
                // Tabs appear in the order their sections first occur in the parameter list.
                TabPage tab = new TabPage();

                tab.AutoScroll = true;
                tab.Name = par.Section.ToString();
                tab.Text = par.SectionDesc.ToString();
                tab.BackColor = Color.FromArgb(243, 243, 243);
                tabApplication.TabPages.Add(tab);

                this.AddParamControlToTabSection(tab, par, enabled);
            }
        }

        private void AddParamControlToTabSection(TabPage tabSection, Parameter par, bool enabled)
        {
            ParameterConfigCtrl ctrl = new ParameterConfigCtrl(par);
            ctrl.Dock = DockStyle.Top;
            ctrl.Enabled = enabled;
            tabSection.Controls.Add(ctrl);
            // Top docking is laid out from the back of the z-order forward, so bringing each new
            // control to the front docks it last, below the earlier ones, keeping list order top
            // to bottom.
            ctrl.BringToFront();
        }

        private bool ValidateParameters(out string paramDescription)
        {
            paramDescription = String.Empty;

            foreach (TabPage tab in tabApplication.TabPages)
            {
                foreach (Control control in tab.Controls)
                {
                    // Any other kind of control in a tab fails validation and leaves the
                    // description empty.
                    if (!(control is ParameterConfigCtrl))
                        return false;

                    if (!(control as ParameterConfigCtrl).CheckValidation())
                    {
                        // The first failing control stops the scan, and its description is
                        // appended to the error message.
                        paramDescription = (control as ParameterConfigCtrl).SectionFieldDescription;
                        return false;
                    }
                }
            }

            return true;
        }

        private bool SaveParameters()
        {
            bool save = false;

            foreach (TabPage tab in tabApplication.TabPages)
            {
                foreach (Control control in tab.Controls)
                {
                    if (control is ParameterConfigCtrl)
                    {
                        // SaveParamValue is called before the ||, so every control saves even
                        // after an earlier one returned true.
                        save = (control as ParameterConfigCtrl).SaveParamValue() ||save;
                    }
                }
            }

            return save;
        }

        private void ConfigurationUI_Load(object sender, EventArgs e)
        {
            // Designer rendering and access level 0 both leave the tab control empty.
            if (Gfx.Utility.IsDesignTime || accessLevel == 0)
                return;

            tabApplicationHeight = tabApplication.Height;

            this.SuspendLayout();
            
            foreach (Parameter par in Configuration.ParametersList)
            {
                if (accessLevel >= par.ReadMinLevel)
                {
                    // Writing needs WriteMinLevel or more, as reading needs ReadMinLevel or more.
                    Boolean enabled = accessLevel >= par.WriteMinLevel;
                    AddParameter(par, enabled);
                }
            }

            this.ResumeLayout();
        }

        private Boolean saved = false;

        private void btnHeaderDx1_Click(object sender, EventArgs e)
        {
            string errorParam;

            if (ValidateParameters(out errorParam))
            {
                // Accumulates across clicks, so one earlier save that returned true is enough to
                // trigger the restart prompt.
                saved = SaveParameters() || saved;
                bool retFlag;
                ShowMsgBoxInfo(GetApplicationStringLocalized("configSaveSuccessfull", "Parameters successfully saved"), out retFlag);
            }
            else
            {
                bool retFlag;
                ShowMsgBoxError(GetApplicationStringLocalized("configErrorSaving", "An error occurred while\nsaving parameter") + "\n" + errorParam, out retFlag);
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            if (saved)
            {
                bool retFlag;
                // A true answer reboots the application; a false answer with retFlag set stays in
                // this window; otherwise navigation continues.
                if (ShowMsgBoxQuestion(GetApplicationStringLocalized("restart", "Application restart"), GetApplicationStringLocalized("restartRequested", "Some parameters you changed\nrequests application restart.\nDo you want to restart now?"), out retFlag))
                {
                    ZTUtilities.Utility.WinCE.RebootApplication();
                }
                else
                    if (retFlag)
                        return;
            }

            // The access level is passed on so the menu keeps the same rights.
            this.RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, new object[] { accessLevel });
        }

        #region Sip propierties
        private void SIP_SIPShowed(object sender, EventArgs e)
        {
            // Shrinks the tab control by the panel's height so that edited fields are not covered.
            tabApplication.Height -= CommonUtilities.OS.Sip.Bounds.Height;
        }

        private void SIP_SIPHidden(object sender, EventArgs e)
        {
            tabApplication.Height = tabApplicationHeight;
        }
        #endregion

        private void ConfigurationUI_Closing(object sender, EventArgs e)
        {
            // Removes the handlers added in the parameterized constructor.
            CommonUtilities.OS.Sip.SIPShowed -= new EventHandler(this.SIP_SIPShowed);
            CommonUtilities.OS.Sip.SIPHidden -= new EventHandler(this.SIP_SIPHidden);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The tab control starts at y 80 with the same 480 by 714 size as the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabApplication = new TabControl();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new EventHandler(this.btnHeaderDx2_Click);
            // 
            // btnHeaderDx1
            // 
            this.btnHeaderDx1.Image = Gfx.ZTStoredImage.Save;
            this.btnHeaderDx1.Visible = true;
            this.btnHeaderDx1.Click += new EventHandler(this.btnHeaderDx1_Click);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new Font("Arial", 10F, FontStyle.Regular);
            // 
            // tabApplication
            // 
            this.tabApplication.Font = new Font("Tahoma", 16F, FontStyle.Regular);
            this.tabApplication.Location = new Point(0, 80);
            this.tabApplication.Name = "tabApplication";
            this.tabApplication.SelectedIndex = 0;
            this.tabApplication.Size = new Size(480, 714);
            this.tabApplication.TabIndex = 0;
            // 
            // ConfigurationUI
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(243, 243, 243);
            this.Controls.Add(this.tabApplication);
            this.HexBackColor = "#F3-F3-F3";
            this.Name = "ConfigurationUI";
            this.Size = new Size(480, 714);
            this.Load += new EventHandler(this.ConfigurationUI_Load);
            this.Closing += new EventHandler(this.ConfigurationUI_Closing);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.tabApplication, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
