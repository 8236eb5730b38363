/*
 * Shows the totalizers returned by a web service for one month at a time, lets the user step
 * between months, and opens a history window for a clicked entry. The constructor sets the
 * starting month and any data passed in. ProcessData then calls the service, stores the reply in
 * countersJson and fills the list with entries whose YearMonth equals yearMonth. The arrow
 * handlers reuse that stored reply without calling the service again, so they need ProcessData to
 * have filled countersJson first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWCountersUI : HRAppWindow
    {
        private CommonUtilities.YearMonth yearMonth;
        private TotalizersJson countersJson;

        public HRWCountersUI()
        {
            InitializeComponent();
        }

        public HRWCountersUI(string language, HRUser user, HRAppData appData)
            : this(language, user, appData, null, CommonUtilities.YearMonth.Current) { }

        public HRWCountersUI(string language, HRUser user, HRAppData appData, TotalizersJson countersJson, CommonUtilities.YearMonth yearMonth)
            : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.BlueBackArrow;
            // Both header buttons share this handler, so either one returns to the main menu.
            btnHeaderSx.Click += btnHeaderDx2_Click;
            this.yearMonth = yearMonth;
            // Must follow the yearMonth assignment, since the label is built from that field.
            SetMonthText();
            lblPeriod.HexForeColor = Configuration.GetValue(SectionDef.InterfaceStyle_HRWorking, ParamDef.PostValue1);
            this.countersJson = countersJson;
        }

        #region Translate
        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("counters", "Counters");
        }
        #endregion

        #region ProcessData
        public override bool ProcessData()
        {
            bool bOk;
            StartWait(false);
            try
            {
                // The current countersJson is sent as input; with the three-argument constructor
                // it is null.
                ZTWBSResponse<TotalizersJson> response = Totalizer.GetTotalizers(countersJson, loggedUser.LoginData);
                // Any status ranked above OK is treated as failure, and the list is left
                // unchanged.
                if (response.Status > StatusValues.OK)
                {
                    ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out bOk);
                    return false;
                }
                countersJson = response.DataContent;

                // An empty reply is reported as an out-of-range month rather than as an empty
                // list.
                if (countersJson.Totalizers.Count == 0)
                {
                    ShowMsgBoxError(GetApplicationStringLocalized("monthOutOfRange", "Month is out of valid range"), out bOk);
                    return false;
                }

                countersScrollableList.LoadData(typeof(HRWCounterItem), countersJson.Totalizers.Where(t => t.YearMonth == yearMonth).ToArray());
                return true;
            }
            finally
            {
                // In finally, so the wait indicator is cleared on success, failure or exception.
                StopWait();
            }
        }
        #endregion

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void leftArrowImage_Click(object sender, EventArgs e)
        {
            bool bOk;
            // Only checks that some earlier month exists; the step below is always one month, so a
            // month with no entries shows an empty list.
            if (countersJson.Totalizers.Count(t => t.YearMonth < yearMonth) == 0)
            {
                ShowMsgBoxInfo(GetApplicationStringLocalized("monthOutOfRange", "Month is out of valid range"), out bOk);
                return;
            }
            yearMonth = yearMonth.AddMonths(-1);
            SetMonthText();
            countersScrollableList.LoadData(typeof(HRWCounterItem), countersJson.Totalizers.Where(t => t.YearMonth == yearMonth).ToArray());
        }

        private void rightArrowImage_Click(object sender, EventArgs e)
        {
            bool bOk;
            // Mirrors the left arrow: any later entry allows a one-month step forward.
            if (countersJson.Totalizers.Count(t => t.YearMonth > yearMonth) == 0)
            {
                ShowMsgBoxInfo(GetApplicationStringLocalized("monthOutOfRange", "Month is out of valid range"), out bOk);
                return;
            }
            yearMonth = yearMonth.AddMonths(1);
            SetMonthText();
            countersScrollableList.LoadData(typeof(HRWCounterItem), countersJson.Totalizers.Where(t => t.YearMonth == yearMonth).ToArray());
        }

        void countersScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject != null)
            {
                // The whole reply goes along with the clicked entry; `as` yields null if the item
                // is not a Totalizer.
                RequestNewHRAppWindow(typeof(HRWCountersHistoryUI), _language, countersJson, e.DataObject as Totalizer);
            }
        }

        private void SetMonthText()
        {
            // The first day of the month is formatted with the year-month pattern, so the day is
            // not shown.
            lblPeriod.Text = CommonUtilities.Localization.Localize.GetLocalizedDateTime(this.yearMonth.FirstDay, CommonUtilities.Localization.DateTimeFormat.YearMonth);
        }
    }
}
