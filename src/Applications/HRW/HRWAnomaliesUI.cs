/*
 * Shows the anomalies recorded for the day chosen in a shared HRWTransaction and leads on to
 * justifying them. The transaction arrives through the constructor and is read by Translate and
 * ProcessData to build the title and the list. It is then handed on, changed only in
 * SelectedAnomaly, to whichever window opens next. The Justify button clears the selection and a
 * click on a list item sets it, and both then open the justification list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxmeTia.Interfaces.HRW.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.HRW
{
    /// <summary>
    /// Lists all anomalies of the day to select to proceed with the justification
    /// </summary>
    public partial class HRWAnomaliesUI : HostApplication.HRAppWindow
    {
        /// <summary>
        /// Shared state passed between the HRW windows; the same instance is forwarded, so
        /// SelectedAnomaly set here is what the next window sees.
        /// </summary>
        private HRWTransaction transaction;

        public HRWAnomaliesUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="language">language</param>
        /// <param name="user">logged user</param>
        /// <param name="appData">appData</param>
        /// <param name="transaction">transaction received</param>
        public HRWAnomaliesUI(string language, ZTTransactions.Classes.HRUser user, HostApplication.HRAppData appData, HRWTransaction transaction) : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.down15;
            btnHeaderSx.Click += btnHeaderSx_Click;

            this.transaction = transaction;
        }

        /// <summary>
        /// Localize form labels
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            // The title is the selected day as a formatted date, so it comes from the transaction
            // rather than from a fixed string.
            lblWindowTitle.Text = Localize.GetLocalizedDateTime(transaction.SelectedDate, CommonUtilities.Localization.DateTimeFormat.DW2);

            lblType.Text = GetApplicationStringLocalized("anomaliesList", "Anomalies");
            buttonJustify.Text = GetApplicationStringLocalized("buttonJustify", "Justification");
        }

        public override bool ProcessData()
        {
            StartWait(false);

            try {
                breadcrumbsPanel.ShowBreadcrumbs(2, 6);
                // Only anomalies whose Date equals SelectedDate are loaded; with anomalies on
                // three different days and one of them selected, a single entry is listed.
                anomaliesScrollableList.LoadData(typeof(HRWAnomaliesItem), transaction.Anomalies.Where(an => an.Date == transaction.SelectedDate).ToArray());

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        #region Events Handling

        /// <summary>
        /// Returns to previous view :
        /// - Calendario
        /// - Monthly card
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {            
            // Goes back to the module recorded as the source; for any other SourceModule value the
            // click does nothing.
            if (transaction.SourceModule == GenericModuleID._Calendar) {
                RequestNewHRAppWindow(typeof(HRWCalendarUI), _language, new object[] { transaction });
            }
            else if (transaction.SourceModule == GenericModuleID._MonthlyCard) {
                RequestNewHRAppWindow(typeof(HRWMonthlyCardUI), _language, new object[] { transaction });
            }
        }

        /// <summary>
        /// Returns to Main Menu view
        /// </summary>
        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void buttonJustify_Click(object sender, EventArgs e)
        {
            // Clearing the selection means no single anomaly is passed on, so a choice left from
            // an earlier visit is not reused.
            transaction.SelectedAnomaly = null;
            RequestNewHRAppWindow(typeof(HRWJustificationListUI), _language, new object[] { transaction });
        }

        private void anomaliesScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject != null)
            {
                // The "as" cast leaves SelectedAnomaly null if the clicked object is not an
                // Anomaly, the same state the Justify button produces.
                transaction.SelectedAnomaly = e.DataObject as Anomaly;

                RequestNewHRAppWindow(typeof(HRWJustificationListUI), _language, new object[] { transaction });
            }
        }

        #endregion  // Events Handling
    }
}
