/*
 * Confirms a finished EDENRED carnet recharge with a fixed localized status line and a message
 * giving how many carnets were loaded onto the card. The count is read from the card object in
 * OnLoad, so the card passed to the constructor must be set before the window loads. The header
 * buttons go back to EDENREDMainUI with the same card or to the main menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CommonUtilities;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using CommonUtilities.SmartCard;

namespace IxmeTia.Applications.VELTALIX
{
    public partial class EDENREDRechargeFeedbackUI : HRAppWindow
    {
        private SmartCard_EDENRED SmartCard;

        public EDENREDRechargeFeedbackUI()
        {
            InitializeComponent();
        }

        public EDENREDRechargeFeedbackUI(string language, HRUser user, HRAppData appData, SmartCard_EDENRED smartcard) 
            : base(language, user, appData) 
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconHome;
            btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);

            lblWindowTitle.Visible = true;

            this.SmartCard = smartcard;
        }

        public override void Translate()
        {
            base.Translate();

            this.lblWindowTitle.Text = GetApplicationStringLocalized("applicationTitle", "EDENRED"); 
            this.lblOperationStatus.Text = GetApplicationStringLocalized("carnetChargedMsg1", "CARD RECHARGED !");
        }

        protected override void  OnLoad(EventArgs e)
        {
            // The token "<1>" in the localized text is replaced by the card's charged count; with
            // a count of 3 the fallback text reads "3 new carnets uploaded.".
            this.lblMessage.Text = GetApplicationStringLocalized("carnetChargedMsg2", "<1> new carnets uploaded.").Replace("<1>", this.SmartCard.fdc_CarnetCharged.ToString());
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(EDENREDMainUI), _language, new object[] { this.SmartCard });
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
    }
}
