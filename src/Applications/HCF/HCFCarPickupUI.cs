/*
 * Shows the vehicle passed in as an HCFCheckCar and a single action button whose label and
 * visibility depend on its BookingStatus. Clicking the button sends HCFCarPickup.CarPickup the
 * user's Subject, the car's company and car ids, the status and an end time. On success it returns
 * to the main menu; on failure it shows the web-service error and stays on this window. Only the
 * four-argument constructor assigns carData and hcfUser, and the click handler reads both.
 */
using System;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZTGraphicLib.Controls;


using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HCF.Classes;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities.WebServiceHandling;
using IxmeTia.WBSClientJson;
using IxmeTia.Interfaces.HCF;

namespace IxmeTia.Applications.HCF
{
    public partial class HCFCarPickupUI : IxmeTia.HostApplication.HRAppWindow
    {


        #region Private objects

        /// <summary>
        /// Assigned only by the four-argument constructor; the other constructors leave this and
        /// carData at their default null.
        /// </summary>
        private ZTTransactions.Classes.HRUser hcfUser;
        private HCFCheckCar carData;

        #endregion




        #region Constructor



        /// <summary>
        /// Construttore dell'oggetto HCFCarPickupUI
        /// </summary>
        public HCFCarPickupUI()
            : base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Construttore dell'oggetto HCFCarPickupUI
        /// </summary>
        public HCFCarPickupUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData)
            : base(language, user, appData)
        {
            InitializeComponent();
        }


        public HCFCarPickupUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, IxmeTia.Interfaces.HCF.Classes.HCFCheckCar carData)
        : base(language, user, appData)
        {
            InitializeComponent();
            this.carData = carData;
            hcfUser = user;


            // The block gets this window as owner and a click handler, although it is hidden at
            // the end of this constructor.
            PeriodDataBlock.Owner = this;
            PeriodDataBlock.Click += new System.EventHandler(PeriodDataBlock_Click);
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ImageHeaderHome;


            lblCarName.Text = carData.CarName;
            // Five lines joined by "\n" (maker, model, version, fuel, plate), matching the
            // five-line placeholder text set in the designer.
            lblCarDetails.Text = new StringBuilder()
                .Append(carData.CarMakerDesc) 
                .Append("\n")
                .Append(carData.CarModelDesc) 
                .Append("\n")
                .Append(carData.CarVersionDesc)
                .Append("\n")
                .Append(carData.FuelTypeDesc)
                .Append("\n")
                .Append(carData.LicensePlate)
                .ToString();
            lblCarStatus.Text = carData.StatusDesc;
            // Statuses 1, 2 and 3 each get a localized label with an English fallback text. Any
            // other value hides the button, so no pickup request can start from this window.
            switch (carData.BookingStatus) 
            {
                case 1:
                    btnReserveCar.Text = this.GetApplicationStringLocalized("buttonPickupBooked", "pickup already booked");
                    btnReserveCar.Visible = true;
                    break;

                case 2:
                    btnReserveCar.Text = this.GetApplicationStringLocalized("buttonBookAndPickup", "book and pickup");
                    btnReserveCar.Visible = true;
                    break;

                case 3:
                    btnReserveCar.Text = this.GetApplicationStringLocalized("buttonReturn", "return");
                    btnReserveCar.Visible = true;
                    break;

                default:
                    btnReserveCar.Visible = false;
                    break;
                
            }

            // Hidden for every booking status.
            lblCarReservation.Visible = false;
            PeriodDataBlock.Visible = false;
            
            

        }


        #endregion


        #region Traslation





        /// <summary>
        /// Metodo rappresentante il punto di inizio della traduzione
        /// dell'applicazione.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
        }



        #endregion

        private void btnHeaderDx2_Click(object sender, EventArgs e) 
        {
            RequestNewHRAppWindow(typeof(HCFCheckCarUI), _language);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e) 
        {
            RequestNewMainMenuWindow();
        }


        /// <summary>
        /// Any click on the period block only calls RefreshTimeout.
        /// </summary>
        private void PeriodDataBlock_Click(object sender, EventArgs e)
        {
            RefreshTimeout();
        }



        private void btnReserveCar_Click(object sender, EventArgs e)
        {


            // Statuses 1 and 2 send the fixed end time 31 Dec 2099 23:59. Every other value,
            // including 3 (return), sends the current local time.
            int flagBooking = carData.BookingStatus;

            DateTime toDateTime;
            switch (flagBooking) 
            {
                case 1:
                case 2:
                    toDateTime = new DateTime(2099, 12, 31, 23, 59, 0);
                    break;

                default:
                    toDateTime = DateTime.Now;
                    break;
            }

            // StopWait sits in finally, so it also runs on the early return after an error and
            // when CarPickup throws.
            StartWait(true);

            bool retStatus;
            try
            {
                ZTWBSResponse<HRJsonObject> resultPickupWBS = HCFCarPickup.CarPickup(hcfUser.Subject, carData.CarCompanyId, carData.CarId, flagBooking, toDateTime);
                // A Status whose integer value is above zero counts as an error. The formatted
                // message is shown and retStatus is ignored. Zero or below leaves for the main
                // menu.
                if ((int)resultPickupWBS.Status > 0)
                {
                    ShowMsgBoxErrorWBS(resultPickupWBS.FormattedErrorMessage, out retStatus);
                    return;
                }
                else
                {
                    RequestNewMainMenuWindow();
                }

            }
            finally
            {
                StopWait();
            }

        }

    }




}
