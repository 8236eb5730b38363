using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUtilities;
using CommonUtilities.Localization;
using CommonUtilities.SmartCard;
using CommonUtilities.Mobility;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Utilities;
using ZTTransactions.Classes;
using ZTConfiguration;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.Edenred;
using IxmeTia.Interfaces.Edenred.Classes;

namespace IxmeTia.Applications.VELTALIX
{
    public partial class EDENREDCarnetBalanceUI : HRAppWindow
    {
        private SmartCard_EDENRED SmartCard;
        private List<Carnet> carnetBalance;
        #region Ctor
        public EDENREDCarnetBalanceUI()
        {
            InitializeComponent();
        }

        public EDENREDCarnetBalanceUI(string language, HRUser user, HRAppData appData, SmartCard_EDENRED smartcard) 
            : base(language, user, appData) 
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconHome;
            btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);

            lblWindowTitle.Visible = true;
            this.SmartCard = smartcard;
        }
        #endregion

        #region Overriden methods
        public override void Translate()
        {
            base.Translate();
            this.lblWindowTitle.Text = GetApplicationStringLocalized("carnetBalance", "Carnet balance");
        }

        public override bool ProcessData()
        {
            StartWait(false);
            try
            {
                // No card or no voucher list means there is nothing to show; false is returned and
                // the list keeps its previous contents.
                if (this.SmartCard == null || this.SmartCard.F0602_Carnet == null)
                {
                    return false;
                }

                // Keeps a reference to the card's own list, not a copy, so later changes to the
                // card are seen here.
                carnetBalance = this.SmartCard.F0602_Carnet;
                // Procedemos de cara a presentar los items en la lista:
                // Primero los agrupo para mostrar una linea por cada carnet, combinando los que son de precios diferentes
                // y mostrando la cantidad de cada carnet:
                List<AggregatedCarnetItem> aggregatedCarnets = AggregatedCarnetItem.GetAggregatedFromCarnetList(this.SmartCard.F0602_Carnet);                
                // Lo devuelvo convertido a Object[] (cada elemento es del tipo AggregatedCarnetItem):
                this.carnetBalanceScrollableList.LoadData(typeof(VELTALIXCarnetBalanceItem), aggregatedCarnets.ToArray());
                return true;
            }
            finally
            {
                // StopWait runs on every path, including the early return and any exception, so
                // the wait indicator started above never stays on.
                StopWait();
            }
        }
        #endregion

        #region Events
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // Goes back to the main screen with the same card so it does not have to be read
            // again.
            RequestNewHRAppWindow(typeof(EDENREDMainUI), _language, new object[] { this.SmartCard });
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
        #endregion
    }
}
