/*
 * Builds the maintenance menu as a scrollable list of MaintenanceMenuButton entries and routes
 * taps on them. Translate fills buttonList and drops the entries that the caller's accessLevel or
 * their visibility excludes. It then loads the rest into buttonsScrollableList. On a tap,
 * ItemClicked either asks the host to open the entry's window type, passing accessLevel on, or
 * runs the entry's click delegate. Two delegate entries launch external programs with the window
 * disabled, and the header button leaves the menu for one of two main screens chosen by a loader
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

using CommonUtilities;
using CommonUtilities.Localization;
using SQLiteDBManager;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.TandA;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Window selecting easer config for maintenance purposes
    /// </summary>
    public class MaintenanceMenuUI : ZTBaseWindow
    {

        /// <summary>
        /// Compared against each button's MinLevel in Translate and forwarded to every window
        /// opened from the menu. It stays 0 with the parameterless constructor, so then only
        /// entries with MinLevel 0 or less can survive the filter.
        /// </summary>
        private int accessLevel = 0;

        /// <summary>
        /// Every candidate entry is added here; after filtering it holds only the entries shown, in
        /// the order they were added.
        /// </summary>
        private List<MaintenanceMenuButton> buttonList = new List<MaintenanceMenuButton>();

        #region Constructor

        public MaintenanceMenuUI()
            : base()
        {            
            this.InitializeComponent();
        }

        /// <summary>
        /// accessLevel is stored after InitializeComponent; _needThreadsSuspended is a base-class
        /// flag set only by this overload.
        /// </summary>
        public MaintenanceMenuUI(String language, int _accessLevel)
            : base("Configuration", language)
        {
            this.InitializeComponent();
            accessLevel = _accessLevel;            
            _needThreadsSuspended = true;
        }

        #endregion
        
        #region Override

        public override void Translate()
        {                        
            CommonUtilities.BSP.FormFactors formFactor = CommonUtilities.BSP.BspFormFactor.GetFormFactor();
            // isAdvanced is false only on the FX form factor, and it is passed to several entries
            // below where others pass a literal true.
            bool isAdvanced = formFactor != CommonUtilities.BSP.FormFactors.FX ? true : false;
            // Most entries carry a window Type to open, while the Firmware Keys and Biometrics
            // entries carry a MaintenanceButtonClick delegate instead; the first argument is
            // either _language or a fixed string.
            buttonList.Add(new MaintenanceMenuButton("do-not-localize", GetApplicationStringLocalized("Wizard", "Configuration wizard"), ZTStoredImage.Caption_Ediit, typeof(WizardUI), 3, true, true));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("System", "System maintenance"), ZTStoredImage.Ico_Settings, typeof(SystemMaintenanceUI), 1, true));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("License", "Licenses"), ZTStoredImage.Ico_Key, typeof(LicensesUI), 1, true));            
            buttonList.Add(new MaintenanceMenuButton("do-not-localize", GetApplicationStringLocalized("FirmwareKeys", "Firmware Keys"), ZTStoredImage.Ico_Key, new MaintenanceMenuButton.MaintenanceButtonClick(btn_OpenFirmwareKeys), 1, isAdvanced));
            buttonList.Add(new MaintenanceMenuButton("do-not-localize", GetApplicationStringLocalized("Configuration", "Configuration parameters"), ZTStoredImage.Ico_Gear, typeof(ConfigurationUI), 3, isAdvanced, true));            
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("ReadersTest", "Readers test"), ZTStoredImage.Ico_Test, typeof(ReadersTestUI), 1, true));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("TableInspector", "Table Inspector"), ZTStoredImage.Ico_Warning, typeof(TableInspectorUI), 3, isAdvanced));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("TablesMaintenance", "Tables Maintenance"), ZTStoredImage.Ico_Warning, typeof(TableMaintenaceUI), 3, isAdvanced));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("ScheduledEvents", "Scheduled events"), ZTStoredImage.Ico_AlertWarning, typeof(ScheduledEventsUI), 3, isAdvanced));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("RemoteReaders", "Remote readers"), ZTStoredImage.Ico_Warning, typeof(RemoteReadersUI), 3, isAdvanced));         
            
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("PrintersTest", "Printers test"), ZTStoredImage.Ico_Test, typeof(PrintersTestUI), 1, isAdvanced));

            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("ExportStamps", "Export stamps"), ZTStoredImage.Ico_M, typeof(ExportTransactionsUI), 3, true));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("ExportParameters", "Export parameters"), ZTStoredImage.Ico_M, typeof(ExportParametersUI), 3, true));
            buttonList.Add(new MaintenanceMenuButton(_language, GetApplicationStringLocalized("ExportDatabase", "Database snapshot"), ZTStoredImage.Ico_A, typeof(ExportDatabaseUI), 3, true));
            // This entry depends on AppsLoader.OkLiteEngine rather than on the form factor.
            buttonList.Add(new MaintenanceMenuButton("do-not-localize", GetApplicationStringLocalized("Biometrics", "Biometrics"), ZTStoredImage.Ico_Biometric, new MaintenanceMenuButton.MaintenanceButtonClick(btn_OpenLiteBiometrics), 1, AppsLoader.OkLiteEngine));

            // An entry survives only when accessLevel >= MinLevel and Visible is true; e.g.
            // accessLevel 1 keeps entries with MinLevel 1 but drops those with MinLevel 3.
            buttonList.RemoveAll(but => (accessLevel < but.MinLevel || !but.Visible));
            // Each surviving entry is rendered through the MaintenanceMenuItem type.
            this.buttonsScrollableList.LoadData(typeof(MaintenanceMenuItem), buttonList.ToArray());
        }
        #endregion

        #region GUI Events

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // The HM3 delivery screen takes precedence and TandAMainUI is the fallback; both open
            // with an empty language and no arguments.
            if (AppsLoader.OkHM3Delivery)
            {
                base.RequestNewWindow(typeof(HM3DeliveryUI), "", new object[0]);
                return;
            }
            base.RequestNewWindow(typeof(TandAMainUI), "", new object[0]);
        }

        private void buttonsScrollableList_ItemClicked(object sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            // Taps that carry no data or a non-button object are ignored.
            if (e.DataObject != null)
            {
                if (e.DataObject is MaintenanceMenuButton)
                {
                    MaintenanceMenuButton but = e.DataObject as MaintenanceMenuButton;
                    // Entries with a window type open it through the host with accessLevel as the
                    // only argument; StartWait(true) runs first only for entries flagged
                    // WaitingWindow.
                    if (but.Window != null)
                    {
                        if (but.WaitingWindow)
                        {
                            StartWait(true);
                        }
                        RequestNewWindow(but.Window, but.Language, new object[] { accessLevel });
                    }
                    else
                    {
                        // Delegate entries run on the UI thread, because Invoke marshals the call
                        // when the event arrives from another thread.
                        if (InvokeRequired == true) Invoke(but.ClickAction, new object[] { but, new EventArgs() });
                        else but.ClickAction(but, new EventArgs());
                    }
                }
            }
        }
        #endregion

        #region Firmware Keys
        private void btn_OpenFirmwareKeys(MaintenanceMenuButton sender, EventArgs ea)
        {
            // The window is disabled around the launch and resumed whether or not the program file
            // exists.
            DisableWindow();
            if (File.Exists("\\Windows\\FirmwareKeys.exe"))
            {
                OpenFirmareKeysApp();
            }
            ResumeWindow();
        }                

        private bool OpenFirmareKeysApp()
        {
            // The configured value is multiplied by 1000 before being passed as the exit timeout,
            // e.g. 5 becomes 5000.
            int exitingTimeout = Configuration.GetValueAsInt(SectionDef.AdvancedOptions, ParamDef.AA_KiosksExitingTimeoutMS) * 1000;

            return AppsLoader.RunExternalApplication("\\Windows\\FirmwareKeys.exe", "", true, exitingTimeout, true);
        }
        #endregion

        #region Biometrics
        /// <summary>
        /// Uses the same disable, launch-if-present, resume pattern as Firmware Keys, with the path
        /// in ConstantValues.Cvd.LITE_BIOX_PRG.
        /// </summary>
        private void btn_OpenLiteBiometrics(MaintenanceMenuButton sender, EventArgs ea)
        {
            DisableWindow();
            if (File.Exists(ConstantValues.Cvd.LITE_BIOX_PRG))
            {
                OpenLiteBiometricsApp();
            }
            ResumeWindow();
        }

        private bool OpenLiteBiometricsApp()
        {
            int exitingTimeout = Configuration.GetValueAsInt(SectionDef.AdvancedOptions, ParamDef.AA_KiosksExitingTimeoutMS) * 1000;

            return AppsLoader.RunExternalApplication(ConstantValues.Cvd.LITE_BIOX_PRG, "", true, exitingTimeout, true);
        }
        #endregion

        #region Keys Management
        private void MaintenanceMenuUI_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press restarts the window's timeout before the key is passed to the list for
            // navigation.
            RefreshTimeout();
            buttonsScrollableList.HandleKeyDown(e);
        }
        #endregion

        #region Designer Code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.Location = new System.Drawing.Point(0, 77);
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = FontDimension.Dim_16;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            // 
            // buttonsScrollableList
            // 
            this.buttonsScrollableList.AllowScrolling = false;
            this.buttonsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.blank_Image;
            this.buttonsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonsScrollableList.ColumnLabels = null;
            this.buttonsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DiG;
            this.buttonsScrollableList.DefaultGroupFieldFormat = null;
            this.buttonsScrollableList.DefaultGroupFontDimension = FontDimension.Dim_17;
            this.buttonsScrollableList.DefaultGroupFontName = ZTControlText.FontName.OPEN_SANS_REGULAR;
            this.buttonsScrollableList.GroupByField = "";
            this.buttonsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dim_8;
            this.buttonsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.OPEN_SANS_SEMIBOLD;
            this.buttonsScrollableList.HeaderHexForeColor = null;
            this.buttonsScrollableList.HexBackColor = "#C0-C0-C0";
            this.buttonsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.buttonsScrollableList.Location = new System.Drawing.Point(35, 177);
            this.buttonsScrollableList.Name = "buttonsScrollableList";
            this.buttonsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.OneRow;
            this.buttonsScrollableList.ShowHeader = false;
            this.buttonsScrollableList.Size = new System.Drawing.Size(429, 464);
            this.buttonsScrollableList.TabIndex = 3;
            this.buttonsScrollableList.Transparent = true;
            this.buttonsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.buttonsScrollableList_ItemClicked);
            // 
            // MaintenanceMenuUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(106F, 106F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonsScrollableList);
            this.Name = "MaintenanceMenuUI";
            this.Size = new System.Drawing.Size(506, 782);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MaintenanceMenuUI_KeyDown);
            this.Controls.SetChildIndex(this.buttonsScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent and filled by Translate; its ItemClicked event drives
        /// buttonsScrollableList_ItemClicked.
        /// </summary>
        private ZTScrollableList buttonsScrollableList;
        #endregion
    }
}
