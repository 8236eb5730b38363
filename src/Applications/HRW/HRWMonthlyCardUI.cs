/*
 * Shows one month of a user's time card as a scrollable list of rows, with the month name above it
 * and arrows to move one month back or forward. The constructor picks the starting month, taken
 * from a passed-in transaction or else the current month, and ProcessData then fetches that
 * month's time card, keeps the returned transaction and fills the label and the list. Each arrow
 * click shifts the shared yearMonth field and calls ProcessData again. Clicking a row stamps the
 * kept transaction with a source module and the row's day, then opens the anomalies window with
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;

using ZTGraphicLib.Controls;

using ZTTransactions.Classes;

using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;

using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWMonthlyCardUI : HRAppWindow
    {
        #region Variables declaration

        /// <summary>
        /// Month currently shown; the arrow handlers change it and ProcessData reads it.
        /// </summary>
        YearMonth yearMonth;
        /// <summary>
        /// Transaction sent with each time-card request and replaced by each successful response;
        /// it may be null until the first successful load.
        /// </summary>
        HRWTransaction transaction;

        #endregion

        #region Constructor and override methods redifinition

        /// <summary>
        /// Builder for designer usage only
        /// </summary>
        public HRWMonthlyCardUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builder for monthly card without a transaction
        /// </summary>
        /// <param name="language">Current application language code</param>
        /// <param name="user">Current application logged user</param>
        /// <param name="appData">Current application data</param>
        public HRWMonthlyCardUI(string language, HRUser user, HRAppData appData) :
            this(language, user, appData, null)
        {
        }

        /// <summary>
        /// Builder for monthly card with a transaction
        /// </summary>
        /// <param name="language">Current application language code</param>
        /// <param name="user">Current application logged user</param>
        /// <param name="appData">Current application data</param>
        /// <param name="transaction">Operation transaction before the access at this object</param>
        public HRWMonthlyCardUI(string language, HRUser user, HRAppData appData, HRWTransaction transaction) :
            base(language, user, appData)
        {
            InitializeComponent();
            btnHeaderSx.Visible = true;

            btnHeaderSx.Image = ZTStoredImage.HomeIcon_VS2012_BlueAliceborders;
            // The left header button shares the right one's handler, so both lead back to the main
            // menu.
            btnHeaderSx.Click += new EventHandler(btnHeaderDx2_Click);

            lblPeriod.HexForeColor = Configuration.GetValue(
                                        SectionDef.HEX_COLORS, ParamDef.COLOR1);
            this.transaction = transaction;

            // A passed-in transaction sets the starting month; without one the current month is
            // shown.
            if (transaction != null)
                this.yearMonth = transaction.YearMonth;
            else
                this.yearMonth = YearMonth.Current;
        }

        /// <summary>
        /// Returns true only when the request succeeds and the month has at least one row; the
        /// finally block stops the wait indicator on every exit path.
        /// </summary>
        public override bool ProcessData()
        {
            // Receives the message boxes' out result, which is not used here.
            bool dummy;

            StartWait(true);
            try
            {
                ZTWBSResponse<HRWTransaction> resp =
                    TimeCard.GetTimeCard(transaction, loggedUser.LoginData, yearMonth);

                if (resp.Status != StatusValues.Success)
                {
                    ShowMsgBoxErrorWBS(resp.FormattedErrorMessage, out dummy);
                    return false;
                }

                // Keeping the response's transaction means the next month change sends this latest
                // transaction back.
                this.transaction = resp.DataContent;

                lblPeriod.Text = Localize.GetLocalizedDateTime(yearMonth.FirstDay, DateTimeFormat.YearMonth);
                // The label and list are filled before the empty-month check, so both are updated
                // even when false is returned.
                monthlyCardScrollableList.LoadData(typeof(HRWMonthlyCardItem), transaction.TimeCardRows.ToArray());

                // An empty month is shown as such, with an info message, and returns false.
                if (transaction.TimeCardRows.Count == 0)
                {
                    ShowMsgBoxInfo(
                        Localize.GetStringLocalized("ERM", "nothingToShow", "There is nothing to show"),
                        out dummy);
                    return false;
                }
            }
            finally
            {
                StopWait();
            }
            return true;
        }

        #endregion

        #region User events redifinition

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        #endregion

        #region Items event handling

        private void leftArrowImage_Click(object sender, EventArgs e)
        {
            // Moves back one month and reloads; yearMonth stays changed even if the load fails or
            // finds no rows, because the result of ProcessData is not checked.
            this.yearMonth = yearMonth.AddMonths(-1);
            this.ProcessData();
        }

        private void rightArrowImage_Click(object sender, EventArgs e)
        {
            // Same as the left arrow, one month forward, e.g. a December card moves to January of
            // the next year via AddMonths.
            this.yearMonth = yearMonth.AddMonths(1);
            this.ProcessData();
        }

        private void monthlyCardScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject != null)
            {
                // Marks the time card as the module the anomalies window is reached from.
                this.transaction.SourceModule = GenericModuleID.TEMPOSTIMBR; //Ref to timecard (coming from here...)
                // The clicked row's day becomes the date handed to the anomalies window along with
                // the transaction.
                this.transaction.SelectedDate = (e.DataObject as TimeCardRow).Day;
                RequestNewHRAppWindow(
                typeof(HRWAnomaliesUI),
                _language,
                new object[] { this.transaction });
            }
        }


        #endregion
    }
}
