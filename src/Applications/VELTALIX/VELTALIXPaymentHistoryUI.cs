/*
 * Shows a smart card's payment records in a scrollable list window. The main constructor stores
 * the card and sets up the back button. ProcessData later copies the card's payments into the list
 * and shows a wait state only while it runs. The header buttons open the main menu or another
 * window for the same card.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities.SmartCard;
using System.IO.Ports;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using static ZTGraphicLib.Controls.ZTControlText;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.VELTALIX
{
    public partial class VELTALIXPaymentHistoryUI : HRAppWindow
    {
        /// <summary>
        /// Set only by the second constructor. The parameterless one leaves it null, so ProcessData
        /// then returns false.
        /// </summary>
        private SmartCard_EDENRED SmartCard;
        private List<PaymentHistory> payments;

        public VELTALIXPaymentHistoryUI()
        {
            InitializeComponent();
        }

        public VELTALIXPaymentHistoryUI(string language, HRUser user, HRAppData appData, SmartCard_EDENRED smartcard)
            : base(language, user, appData)
        {
            InitializeComponent();

            //Imposto back
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.ICO_ARROW_BACK_36;
            // This handler is attached here, not in the designer, so only windows built with this
            // constructor get it.
            btnHeaderSx.Click += btnHeaderSx_Click;


            //Titolo
            lblWindowTitle.Visible = true;

            SmartCard = smartcard;
        }

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("paymentHistory", "Payment history");            
        }

        public override bool ProcessData()
        {
            StartWait(false);

            try
            {
                // Returns false with no card or no payment list. The list is left unloaded, and
                // finally still ends the wait state.
                if (SmartCard == null || SmartCard.F0015_Payments == null)
                {
                    return false;
                }

                payments = SmartCard.F0015_Payments;
                // Each row is built as EDENREDPaymentHistoryItem from an array copy of the card's
                // list.
                paymentHistoryScrollableList.LoadData(typeof(EDENREDPaymentHistoryItem), payments.ToArray());

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // The designer wires this handler, so it works with either constructor. It passes the
            // same card, which may be null, to the new window.
            RequestNewHRAppWindow(typeof(EDENREDMainUI), _language, SmartCard);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
    }
}
