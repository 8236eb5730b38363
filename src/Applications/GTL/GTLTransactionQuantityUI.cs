/*
 * Lets the user enter the worked and discarded quantities of the transaction's current combined
 * element and then passes the transaction on to the review window. The constructor sets each
 * label's visibility from configuration. ProcessData then copies that visibility to the matching
 * text box and prefills positive stored values. The Next button parses the boxes back into the
 * element and opens the review window with the same transaction and isFromTandA flag. The back
 * arrow returns to the main menu.
 */
using System;

using CommonUtilities.OS;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;
using System.Windows.Forms;

using IxmeTia.Interfaces.GTL;
using IxmeTia.Interfaces.GTL.Classes;

using ZTConfiguration;
using System.Drawing;
using System.Globalization;


namespace IxmeTia.Applications.GTL
{
    /// <summary>
    /// Summary description for GTLTransactionQuantityUI.
    /// </summary>
    public partial class GTLTransactionQuantityUI : IxmeTia.HostApplication.HRAppWindow
    {
        IxmeTia.Interfaces.GTL.Classes.GTLTransaction transaction = null;
        private bool isFromTandA;

        #region Constructors

        public GTLTransactionQuantityUI()
            : base()
        {
            InitializeComponent();
        }

        public GTLTransactionQuantityUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction, bool isFromTandA)
            : base(language, user, appData)
        {
            InitializeComponent();

            //btnHeaderSx
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.Back_Arrow;
            btnHeaderSx.Click += new EventHandler(btnHeaderSx_Click); 

            this.transaction = transaction;
            this.isFromTandA = isFromTandA;

            lblWindowTitle.Visible = true;

            // These label flags also decide whether the text boxes are shown, because ProcessData
            // copies them, so they must be set before ProcessData runs.
            lblWorkedQuantity.Visible = Configuration.GetValueAsBool(SectionDef.GTLTransaction, ParamDef.GTL_TXP_DisplayWorkedQuantity);
            lblDiscardedQuantity.Visible = Configuration.GetValueAsBool(SectionDef.GTLTransaction, ParamDef.GTL_TXP_DisplayDiscardedQuantity);
        }
      
        #endregion

        public override void Translate()
        {
            base.Translate();

            // Title Bar
            lblWindowTitle.Text = base.GetApplicationStringLocalized("transactionQuantity", "Transaction quantity"); ;
            lblWorkedQuantity.Text = base.GetApplicationStringLocalized("workedQuantity", "Worked quantity"); ;
            lblDiscardedQuantity.Text = base.GetApplicationStringLocalized("discardedQuantity", "Discarded quantity");
            buttonNext.Text = base.GetApplicationStringLocalized("buttonNext", "Next");
        }

        #region GTL Concrete

        public override bool ProcessData()
        {
            StartWait(false);

            try
            {
                // Without a transaction the text boxes keep their designer default of hidden and
                // the call reports failure.
                if (transaction == null)
                {
                    return false;
                }

                txtWorkedQuantity.Visible = lblWorkedQuantity.Visible;
                // A stored value of zero or less shows as an empty box, which buttonNext_Click
                // reads back as 0, so 0 round-trips as 0.
                txtWorkedQuantity.Text = transaction.CurrentCombinedElement.QtWorked > 0 ? transaction.CurrentCombinedElement.QtWorked.ToString() : string.Empty;

                txtDiscardedQuantity.Visible = lblDiscardedQuantity.Visible;
                txtDiscardedQuantity.Text = transaction.CurrentCombinedElement.QtDiscarded > 0 ? transaction.CurrentCombinedElement.QtDiscarded.ToString() : string.Empty;

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // Opens the review window without reading the text boxes, so anything typed here is
            // not written to the element.
            RequestNewHRAppWindow(typeof(GTLTransactionReviewUI), _language, new object[] { transaction, isFromTandA });          
        }
        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
        private void buttonNext_Click(object sender, EventArgs e)
        {
            bool qtyError = false;
            // Empty or whitespace-only text counts as zero rather than as an error.
            if (txtWorkedQuantity.Text.Trim() == string.Empty)
            {
                transaction.CurrentCombinedElement.QtWorked = 0.0;
            }
            else if (txtWorkedQuantity.Validate())
            {
                // The comma is swapped for a dot so that, for example, "12,5" parses as 12.5 under
                // the invariant culture whatever the device culture is.
                transaction.CurrentCombinedElement.QtWorked = Double.Parse(txtWorkedQuantity.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            else
            {
                qtyError = true;
            }

            if (txtDiscardedQuantity.Text.Trim() == string.Empty)
            {
                transaction.CurrentCombinedElement.QtDiscarded = 0;
            }
            else if (txtDiscardedQuantity.Validate())
            {
                transaction.CurrentCombinedElement.QtDiscarded = Double.Parse(txtDiscardedQuantity.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            else
            {
                qtyError = true;
            }

            // The two fields are handled separately, so when only one is invalid the other may
            // already have been written to the element before the error box appears.
            if (qtyError)
            {
                bool showAgain;
                ShowMsgBoxError(GetApplicationStringLocalized("quantitiesValidation", "The value of the quantities must be valid!"), out showAgain);
            }
            else
            {
                // The flag is set and the window changes only when both quantities were accepted.
                transaction.workPayload = true;
                RequestNewHRAppWindow(typeof(GTLTransactionReviewUI), _language, new object[] { transaction, isFromTandA });
            }
        }
        private void txtWorkedQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter hides the on-screen keyboard, and every key press refreshes the window
                // timeout.
                Sip.HideSip();
            }
            base.RefreshTimeout(); 
        }
        private void txtDiscardedQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sip.HideSip();
            }
            base.RefreshTimeout(); 
        }
        #endregion
    }
}
