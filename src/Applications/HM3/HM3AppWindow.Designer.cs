using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HM3.Classes;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using CommonUtilities;

namespace IxmeTia.Applications.HM3
{
    public class HM3AppWindow : HRAppWindow
    {
        private System.ComponentModel.IContainer components;

        protected HM3Transaction _transaction;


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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }

        #region Constructors
        // Form constructor
        public HM3AppWindow()
            : base()
        {
            this.InitializeComponent();
        }
        public HM3AppWindow(string language, HRUser user, HRAppData appData, HM3Transaction transaction) : base(language, user, appData)
        {
            this.InitializeComponent();
            _transaction = transaction;

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.HomeIconSmall;
            btnHeaderSx.Click += new EventHandler(HM3app_btnHeaderSx_Click);
            btnHeaderDx2.Click += new EventHandler(HM3app_btnHeaderDx2_Click);
        }
        #endregion

        private void HM3app_btnHeaderSx_Click(object sender, EventArgs e)
        {
            _transaction.RequestNewMainMenuWindow(this);
        }

        private void HM3app_btnHeaderDx2_Click(object sender, EventArgs e)
        {
            _transaction.PreviousStep(this);
        }
    }
}
