/*
 * Shows the logged-in employee's shifts for one period and pages backward or forward with the
 * arrow images. ProcessData sends the current shifts and an offset to ShiftsWBS.GetAllShifts,
 * keeps the returned period, resets the offset to curr and fills the list with only the days that
 * include the employee. Each arrow click clears the list, sets the offset to prev or next and
 * calls ProcessData again. Clicking a list item opens HUTMyShiftDetailsUI with that day and the
 * whole period.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HUT
{
    public partial class HUTMyShiftsUI : HRAppWindow
    {
        #region Variabili

        /// <summary>
        /// shifts holds the last period returned by the service and is the base of the next
        /// request; offset tells that request which period to fetch relative to it.
        /// </summary>
        ShiftsWBS shifts;
        ShiftsOffset offset;

        #endregion

        #region Ctor

        /// <summary>
        /// Costruttore della classe, inizializza oggetti e variabili
        /// </summary>
        public HUTMyShiftsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore della classe, richiamato con i parametri necessari
        /// </summary>
        public HUTMyShiftsUI(string language, HRUser user, HRAppData appData, ShiftsWBS shifts)
            : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.ImageHome;
            // The home button reuses the btnHeaderDx2 handler, so both header buttons lead back to
            // the main menu.
            btnHeaderSx.Click += ((sender, e) => btnHeaderDx2_Click(sender, e));

            lblDescription.HexForeColor = Configuration.GetValue(SectionDef.AppearanceOptions, ParamDef.ForeColorBase);

            this.shifts = shifts;
            this.offset = ShiftsOffset.curr;
        }

        public HUTMyShiftsUI(string language, HRUser user, HRAppData appData)
            : this(language, user, appData, new ShiftsWBS(0, ShiftsPeriod.week, DateTime.Today, null))
        {
            // The chained constructor has already set offset to curr, so init must be assigned
            // here, after it, for the first load of a week starting today.
            this.offset = ShiftsOffset.init;
        }

        #endregion Ctor

        /// <summary>
        /// Traduzione della finestra nella lingua scelta
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("myShifts", "My shifts");
        }

        /// <summary>
        /// Returns "2" as soon as any day's first employee has more than one activity, otherwise
        /// "1"; an empty list gives "1".
        /// </summary>
        private string GetShiftBlock(System.Collections.Generic.List<ShiftDay> shiftDays)
        {
            string result = "1";
            foreach (ShiftDay shiftDay in shiftDays)
            {
                if (shiftDay.Employees[0].Activities.Count > 1)
                {
                    result = "2";
                    break;
                }
            }
            return result;
        }

        public override bool ProcessData()
        {
            // StopWait sits in the finally block, so the wait state ends on the error return, on
            // success and on an exception.
            StartWait(false);
            try
            {
                ZTWBSResponse<ShiftsWBS> response = ShiftsWBS.GetAllShifts(shifts, loggedUser.LoginData, offset);

                // A positive Status is an error: false is returned before shifts and offset
                // change, so a later call repeats the same request.
                if (response.Status > 0)
                {
                    bool backPressed;
                    ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out backPressed);
                    return false;
                }

                this.shifts = response.DataContent;


                // Back to curr, so a reload without an arrow click fetches the period just shown.
                offset = ShiftsOffset.curr;

                if (shifts.Shifts.Count > 0)
                {
                    lblDescription.Text = shifts.Shifts[0].GroupDescription;
                    
                    System.Collections.Generic.List<ShiftDay> shiftDays = shifts.Shifts[0].Days;
                    // rimuove dalla lista i giorni nei quali il dipendente non è presente
                    shiftDays.RemoveAll(dayRemoved => dayRemoved.Employees.Find(emp => emp.IdCompany == loggedUser.Employee.IdCompany && emp.IdEmploy == loggedUser.Employee.IdEmploy) == null);

                    // Days with two activities need the two-shift item layout.
                    if (GetShiftBlock(shiftDays) == "1")
                    {
                        myShiftsScrollableList.LoadData(typeof(HUTShifts1ShiftItem), shiftDays.ToArray());
                    }
                    else
                    {
                        myShiftsScrollableList.LoadData(typeof(HUTShifts2ShiftsItem), shiftDays.ToArray());
                    }
                }
                else
                {
                    // With no groups the list is not reloaded and stays empty because the arrow
                    // handlers cleared it. The label shows the period's start and end dates
                    // instead.
                    lblDescription.Text = Localize.GetLocalizedDateTime(shifts.DateStart, DateTimeFormat.GenericFullDate) + " - " + 
                        Localize.GetLocalizedDateTime(shifts.GetDateEnd(shifts.DateStart), DateTimeFormat.GenericFullDate);
                }
                myShiftsScrollableList.Refresh();

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void leftArrowImage_Click(object sender, EventArgs e)
        {
            // The list is cleared first because an empty or failed response loads nothing new.
            myShiftsScrollableList.ClearData();
            this.offset = ShiftsOffset.prev;
            ProcessData();
        }

        private void rightArrowImage_Click(object sender, EventArgs e)
        {
            myShiftsScrollableList.ClearData();
            this.offset = ShiftsOffset.next;
            ProcessData();
        }

        private void myShiftsScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject != null)
            {
                ShiftDay shiftOfTheDay = e.DataObject as ShiftDay;
                // The window gets both the clicked day and the full period.
                RequestNewHRAppWindow(typeof(HUTMyShiftDetailsUI), _language, new object[] { shiftOfTheDay, shifts });
            }
        }
    }
}
