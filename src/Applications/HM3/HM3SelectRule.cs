/*
 * Shows the rules held by the shared transaction for its selected canteen, menu date and menu, and
 * passes the user's choice back to that transaction. ProcessData fills the title, info label and
 * list from _transaction. Clicking a rule calls SelectRule, and the two buttons ask the
 * transaction to switch to canteen or date selection.
 */
using System;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HM3.Classes;
using ZTTransactions.Classes;
using ZTGraphicLib.Controls;
using System.Windows.Forms;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3SelectRule : HM3AppWindow {

        public HM3SelectRule() {
            InitializeComponent();
        }

        public HM3SelectRule( string language, HRUser user, HRAppData appData, HM3Transaction transaction )
            : base( language, user, appData, transaction ) {
            InitializeComponent();
        }

        public override void Translate() {
            base.Translate();
            btnOtherDate.Text = GetApplicationStringLocalized( "btnOtherDate", "Other date" );
            btnOtherCanteen.Text = GetApplicationStringLocalized( "btnOtherCanteen", "Other canteen" );
        }

        public override bool ProcessData() {
            // StopWait sits in the finally block so the wait state ends even if reading the
            // transaction throws.
            StartWait( false );
            try {
                lblWindowTitle.Text = _transaction.SelectedCanteen.Description;
                // The first line shows the day and time of the same filter date, joined by " - ",
                // and the second line shows the menu description.
                lblInfo.Text = $"{Localize.GetLocalizedDateTime( _transaction.SelectedDateTimeMenuFilter, DateTimeFormat.IT_DAY )} - {Localize.GetLocalizedDateTime( _transaction.SelectedDateTimeMenuFilter, DateTimeFormat.IT_TIME )}\n{_transaction.SelectedMenu.Desc}";
                // Clearing first means a null RulesList leaves the list empty instead of showing
                // rows from an earlier call.
                rulesScrollableList.ClearData();
                if( _transaction.RulesList != null ) {
                    rulesScrollableList.LoadData( typeof( HM3SelectRuleItem ), _transaction.RulesList.ToArray() );
                }
                return true;
            }
            finally {
                StopWait();
            }
        }

        private void rulesScrollableList_ItemClicked( ZTScrollableList sender, DataObjectEventArgs e ) {
            // Clicks without a data object, or with one that is not an HM3Rule, are ignored, so
            // only an HM3Rule reaches SelectRule.
            if( e.DataObject == null ) {
                return;
            }

            if( !( e.DataObject is HM3Rule ) ) {
                return;
            }

            HM3Rule rule = (HM3Rule)e.DataObject;
            _transaction.SelectRule( this, rule );
        }

        private void btnOtherCanteen_Click( object sender, EventArgs e ) {
            _transaction.GoToCanteenSelection( this );
        }

        private void btnOtherDate_Click( object sender, EventArgs e ) {
            _transaction.GoToNextDatesSelection( this );
        }
    }
}
