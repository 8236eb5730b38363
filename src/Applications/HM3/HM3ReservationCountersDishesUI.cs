/*
 * Shows the dishes booked for one chosen hour, taken from a set of reservation counters, in a list
 * grouped by type code. The full constructor stores the counters and the chosen hour. Translate
 * builds the title from that hour, and ProcessData looks up the matching hour entry and loads its
 * dishes into the list. The header buttons lead back to the times window, which gets the same
 * counters, or to the main menu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HM3.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3ReservationCountersDishesUI : HostApplication.HRAppWindow
    {
        #region Variables

        /// <summary>
        /// Only the time of day picks the hour entry in ProcessData. The full value also gives the
        /// weekday shown in the title.
        /// </summary>
        DateTime selectedDishesHour;
        /// <summary>
        /// Kept so the times window can be reopened with the same data.
        /// </summary>
        ReservationCountersJSON reservationCounters;

        #endregion Variables

        #region Window Initialization

        public HM3ReservationCountersDishesUI()
        {
            InitializeComponent();
        }

        public HM3ReservationCountersDishesUI(string language, HRUser user, HostApplication.HRAppData appData)
            : base(language, user, appData)
        {
            InitializeComponent();
        }

        public HM3ReservationCountersDishesUI(string language, HRUser user, HostApplication.HRAppData appData,
            ReservationCountersJSON obj, DateTime dishesHour)
            : base(language, user, appData)
        {
            InitializeComponent();

            //Riabilito btnHeaderGeneric:
            btnHeaderSx.Visible = true;
            // The left header button is shown with the generic image, and its click opens the main
            // menu.
            btnHeaderSx.Image = ZTStoredImage.ConstImageHMGeneric;

            //Assegno dati form:
            reservationCounters = obj;
            selectedDishesHour = dishesHour;

            //Non ci sono i piatti:
            btnPrint.Visible = false;
        }

        public override void Translate()
        {
            base.Translate();

            //Traduco Button:
            btnPrint.Text = GetApplicationStringLocalized("print", "Print");
            //Modifico la form:
            lblWindowTitle.Text = 
                Localize.GetLocalizedDateTime(selectedDishesHour, DateTimeFormat.HourMinute) + 
                " - " +
                Localize.GetLocalizedDateTime(selectedDishesHour, DateTimeFormat.Weekday);
        }

        /// <summary>
        /// StopWait sits in a finally block, so the wait indicator ends even if loading throws.
        /// </summary>
        public override bool ProcessData()
        {
            //Avvio attesa:
            StartWait(false);
            
            try
            {
                //Recupero i piatti del gruppo per l'ora selezionata:
                List<ReservationCountersDishJSON> dishes = new List<ReservationCountersDishJSON>();
                // The loop does not break, so if several hours match, the last one wins. If none
                // match, dishes stays an empty list and the list shows nothing.
                foreach (ReservationCountersHourJSON hour in reservationCounters.Hours)
                {
                    if (selectedDishesHour.TimeOfDay == hour.Hour)
                    {
                        dishes = hour.Dishes;
                    }
                }

                //Visualizzo i piatti:
                countersDishesScrollableList.ClearData();
                // Also guards against an hour entry whose Dishes is null; the list is then left
                // cleared.
                if (dishes != null)
                {
                    // Grouping is set before LoadData. Sorting by TypeCode keeps each group's
                    // dishes together, and dishes with zero quantity are left out.
                    countersDishesScrollableList.GroupByField = "TypeCode";
                    countersDishesScrollableList.LoadData(typeof(HM3ReservationCountersDishesItem),
                        typeof(HM3ReservationCountersDishesGroupItem),
                        dishes.Where(item => item.Qty > 0).OrderBy(item => item.TypeCode).ToArray());
                }

                return true;
            }
            finally
            {
                //Stop attesa:
                StopWait();
            }
        }

        #endregion Window Initialization

        #region Bottoni

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            //Torno a HM3ReservationCountersTimesUI:
            RequestNewHRAppWindow(typeof(HM3ReservationCountersTimesUI), this._language, reservationCounters);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            //Torno al menù dell'applicazione:
            RequestNewMainMenuWindow();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        #endregion Bottoni
    }
}
