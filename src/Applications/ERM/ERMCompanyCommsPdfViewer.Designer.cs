using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;
using System.Linq;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.GraphicsObjects;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.ERM.Classes;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using ZTUtilities;

namespace IxmeTia.Applications.ERM
{
    public class ERMCompanyCommsPdfViewer : ZTPdfViewerUI
    {
        private System.ComponentModel.IContainer components;

        // User defined variables
        HRUser loggedUser;
        HRAppData appData;
        CommunicationJson communications;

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
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderSx
            // 
            this.btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.HomeIconSmall;
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "ERMCompanyCommsPdfViewer";
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructors
        // Form constructor
        public ERMCompanyCommsPdfViewer()
            : base()
        {
            this.InitializeComponent();
        }
        public ERMCompanyCommsPdfViewer(string language, HRUser loggedUser, HRAppData appData, string title, string path, CommunicationJson communications)
            : base(language, true, title, path)
        {
            this.InitializeComponent();

            this.btnHeaderSx.Visible = true;
            this.btnHeaderSx.Image = ZTStoredImage.HomeIconSmall;
            this.btnHeaderSx.Click += new EventHandler(this.btnHeaderSx_Click);

            this.XmlName = "ZTPdfViewerUI";

            _applicationName = "ERM";
            
            this.lblWindowTitle.Text = this.GetApplicationStringLocalized("companyCommunications", "Company communications");

            this.loggedUser = loggedUser;
            this.appData = appData;
            this.communications = communications;
        }
        #endregion

        public override bool ProcessData()
        {
            if (this._printEnabled)
            {
                return true;
            }

            this.DisableWindow();
            this.OpenPDF();
            ResumeWindow();

            return false;
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            this.RequestNewWindow(typeof(ERMCompanyCommsUI), this._language, loggedUser, appData, this.communications);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            Enum mainMenu = Configuration.GetValueAsEnum(SectionDef.MainMenu, ParamDef.DefaultWindowID, typeof(SubMenuID));
            if (mainMenu != null)
            {
                // La richiesta è stata fatta da un uutente collegato
                if (loggedUser != null && loggedUser.LoginData != null && LanguageDictionary.AvailableDictionaries().Contains(loggedUser.LoginData.Language))
                {
                    RequestNewWindow(typeof(IxmeTia.Applications.Home.MainMenuUI), loggedUser.LoginData.Language, loggedUser, appData);
                }
                else
                {
                    RequestNewWindow(typeof(IxmeTia.Applications.Home.MainMenuUI), string.Empty, loggedUser, appData);
                }
            }
            else
            {
                RequestNewWindow(typeof(IxmeTia.Applications.TandA.TandAMainUI), string.Empty);
            }
        }
    }
}
