/*
 * Top-level borderless form hosting one container, winCtrls, in which a ZTWindowsManager shows the
 * application's windows. On Load it starts badge reading, creates the manager and shows the
 * startup window type in the startup language. After that, every key press, Tab included, is
 * forwarded to the manager's active window. DisposeChilds closes the hosted windows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZTGraphicLib.Controls;

using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;

namespace IxmeTia
{
    /// <summary>
    /// Master user control
    /// </summary>
    public class ZTMainForm : ZTFormBase 
    {        
        #region Private Variables

        /// <summary>
        /// Set to true when the form is activated; no code here resets it.
        /// </summary>
        public bool ActivateTriggered = false;
        #endregion
        #region Constructor

        /// <summary>
        /// Created only in ZTMainForm_Load, so key forwarding depends on Load having run first.
        /// </summary>
        private ZTWindowsManager windowsManager;

        private Type _firstWindowOnStartup;
        private String _firstStartupLanguage = string.Empty;
               
        public ZTMainForm(Type firstWindowOnStartup, String firstStartupLanguage)
        {
            this.InitializeComponent();
            _firstWindowOnStartup = firstWindowOnStartup;
            _firstStartupLanguage = firstStartupLanguage;
            // KeyPreview lets the form receive key events before the focused child, so keys reach
            // windowsManager whatever has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(ZTMainForm_KeyDown);
            this.Activated += new EventHandler(ZTMainForm_Activated);                              
        }
        #endregion

        #region Key Events

        private void ZTMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            windowsManager.SendKeyDownToWindow(e);
        }

        /// <summary>
        /// Tab goes to the active window like the other keys (the idle screen's direction), not
        /// to focus moves between controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab is normally used for focus navigation before KeyDown fires; returning true after
            // forwarding it suppresses that navigation.
            if (keyData != Keys.Tab)
                return base.ProcessCmdKey(ref msg, keyData);
            ZTMainForm_KeyDown(this, new KeyEventArgs(keyData));
            return true;
        }
        #endregion

        #region New Form Events

        private void ZTMainForm_Activated(object sender, EventArgs e)
        {
            ActivateTriggered = true;
        }
        #endregion

        #region Form Events

        private void ZTMainForm_Load(object sender, EventArgs e)
        {            
            BadgeReaders.StartReading();            
            windowsManager = new ZTWindowsManager(this.winCtrls);
            // null is passed as the startup window's arguments.
            windowsManager.ShowWindow(_firstWindowOnStartup, _firstStartupLanguage, null);
        }
        #endregion

        #region Disposing

        public void DisposeChilds()
        {
            // Only ZTBaseWindow children are closed; other controls in winCtrls are left alone.
            foreach (Control ch in winCtrls.Controls)
            {
                if (ch is ZTBaseWindow)
                {
                    (ch as ZTBaseWindow).Close();
                }
            }
        }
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
        #endregion 

        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.winCtrls = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.SuspendLayout();
            // 
            // winCtrls
            // 
            this.winCtrls.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.blank_Image;
            this.winCtrls.HexBackColor = "C0-C0-C0";
            this.winCtrls.Location = new System.Drawing.Point(0, 0);
            this.winCtrls.Name = "winCtrls";
            this.winCtrls.Size = new System.Drawing.Size(480, 800);
            this.winCtrls.TabIndex = 2;
            this.winCtrls.Transparent = true;
            // 
            // ZTMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.BGM;
            this.ClientSize = new System.Drawing.Size(480, 800);
            this.Controls.Add(this.winCtrls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ZTMainForm";
            this.Load += new System.EventHandler(this.ZTMainForm_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private ZTUserControlBase winCtrls;
        #endregion
    }
}
