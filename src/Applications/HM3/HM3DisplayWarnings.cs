/*
 * Shows the transaction's operation messages as a list of warnings, with optional total and
 * monthly price rows and a button that confirms the reservation despite them. The full constructor
 * reads colours and the timeout (configured seconds times 1000) from configuration and decides
 * which rows and buttons are visible. Translate then sets the caption texts, and ProcessData fills
 * the list and the price values. Clicking the ignore button calls ConfirmReservation with true
 * and, once an unattended reservation is confirmed, asks for a new main menu window.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;


using CommonUtilities.Localization;

using ZTTransactions;
using ZTTransactions.Classes;

using ZTConfiguration;

using IxmeTia;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3DisplayWarnings : HM3AppWindow
    {
		#region Attributes
		#endregion

		#region Initialization

        /// <summary>
        /// Builds only the controls: no colour, visibility or timeout setup happens on this path.
        /// </summary>
        public HM3DisplayWarnings()
        {
            InitializeComponent();
        }

		public HM3DisplayWarnings(string language, HRUser user, HRAppData appData, HM3Transaction transaction)
			:base(language, user, appData, transaction)
		{
			// Must run first, because the lines below set properties on the controls it creates.
			InitializeComponent();
			
			// Colour of text
			lblCurrTotalPrice.HexForeColor = (string)Configuration.GetValue(SectionDef.IHM3DisplayWarnings, ParamDef.HexForeColor);
			lblTotalPriceValue.HexForeColor = (string)Configuration.GetValue(SectionDef.IHM3DisplayWarnings, ParamDef.HexForeColor);

			// The configured colour goes to the currency and value labels of both rows, while the
			// caption labels keep their designer colour.
			lblMonthlyTotalPrice.HexForeColor = (string)Configuration.GetValue(SectionDef.IHM3DisplayWarnings, ParamDef.HexForeColor);
			lblMonthlyPriceValue.HexForeColor = (string)Configuration.GetValue(SectionDef.IHM3DisplayWarnings, ParamDef.HexForeColor);

			// Show prices?
			bool priceOK = _transaction.Conf.ShowPrices && _transaction.TotalPrice > 0;
			// The row needs prices enabled and a strictly positive total, so ShowPrices true with
			// TotalPrice 0 hides all three labels.
			lblTotalPrice.Visible = priceOK;
			lblTotalPriceValue.Visible = priceOK;
			lblCurrTotalPrice.Visible = priceOK;

			// Monthly visibility is independent of ShowPrices and depends only on the
			// transaction's own flag and amount.
			bool monthlyPriceOk = _transaction.OkMonthlyPrice && _transaction.MonthlyPrice > 0;
            lblMonthlyPrice.Visible = monthlyPriceOk;
            lblMonthlyPriceValue.Visible = monthlyPriceOk;
            lblMonthlyTotalPrice.Visible = monthlyPriceOk;

			// Hiding Buttons
			btnIgnore.Visible = _transaction.CanIgnoreWarnings();
			
			// Transaction timeout
			_timeout = Configuration.GetValueAsInt(SectionDef.TransactionTimeout, ParamDef.TransactionTimeout) * 1000;
		}
		#endregion

		#region Customization

        public override void Translate()
        {
            base.Translate();

            // The title is the selected canteen's description, not a localized string.
            lblWindowTitle.Text = _transaction.SelectedCanteen.Description;

			lblTotalPrice.Text = GetApplicationStringLocalized("totalPrice", "Total price");

			lblMonthlyPrice.Text = GetApplicationStringLocalized("totalMonth", "Monthly cost");
			
			btnIgnore.Text = GetApplicationStringLocalized("btnIgnore", "Ignore and confirm");
        }

        public override bool ProcessData()
        {
            // The matching StopWait sits in finally, so the wait state ends even if loading
            // throws.
            StartWait(false);
            try
            {
                //Loading Warnings on the list ztScrollableList
                warningsScrollableList.ClearData();
                // Clearing first keeps the list limited to the current OperationMessages.
                warningsScrollableList.LoadData(typeof(HM3DisplayWarningsItem),_transaction.OperationMessages.ToArray());

			  // Showing prices
			  lblCurrTotalPrice.Text = _transaction.Conf.CurrencyCaption;
			  // Values are written even when their rows are hidden.
			  lblTotalPriceValue.Text = HM3Dish.DisplayTotalPrice(_transaction.TotalPrice);

			  // Showing monthly prices
			  lblMonthlyTotalPrice.Text = _transaction.Conf.CurrencyCaption;
			  lblMonthlyPriceValue.Text = HM3Dish.DisplayTotalPrice(_transaction.MonthlyPrice);

			  // Always reports success, and any failure surfaces as an exception instead.
			  return true;
            }
            finally
            {
                StopWait();
            }
        }


		#endregion

		#region Events

		/// <summary>
		/// Event ButtonClick: Confirms the reservation ignoring the alerts
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnIgnore_Click(object sender, EventArgs e)
		{
			//Confirm the reservation ignoring the alerts
			_transaction.ConfirmReservation(this, true);
			// Automatic confirmation
            if (_transaction.UnattendedReservationWasConfirmed)
            {
                // Request designer to show end transaction info
                _transaction.RequestNewMainMenuWindow(this);
            }
		}


		#endregion


    }
}
