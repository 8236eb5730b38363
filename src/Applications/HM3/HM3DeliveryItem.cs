/*
 * Renders one delivery transaction as a row of a scrollable list. The designer wires OnLoadData
 * and OnClearData, which the ZTScrollableListItem base raises to fill the row or reset it. Load
 * writes a multiline summary into lblName and colours it from the transaction. Clear puts the
 * label back to its designer look.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using ZTUtilities.Queues;
using ZTUtilities.Logging;
using ZTConfiguration;
using ZTTransactions;
using IxmeTia.Interfaces.HM3.Classes;


namespace IxmeTia.Applications.HM3
{
    public partial class HM3DeliveryItem : ZTScrollableListItem
    {

        #region constructor

        public HM3DeliveryItem()
        {
            InitializeComponent();
        }

        #endregion


        #region event handlers

        /// <summary>
        /// Any data object that is not an HM3DeliveryTransactionItem is ignored, so the row keeps
        /// whatever it showed before.
        /// </summary>
        void HM3DeliveryItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            if (!(e.DataObject is HM3DeliveryTransactionItem)) return;
            HM3DeliveryTransactionItem deliveryTransaction = (HM3DeliveryTransactionItem)e.DataObject;

            StringBuilder details = new StringBuilder();
            details.Append(deliveryTransaction.Subject.FormalName);
            // The detail lines are added only when Reservation is non-null, but they are read from
            // ReservationDetails.
            if (deliveryTransaction.Reservation != null)
            {
                foreach (HM3DeliveryTransactionItem.HM3DeliveryTransactionItemReservationDetail r in deliveryTransaction.ReservationDetails)
                {
                    // A quantity prefix appears only above 1, so qty 2 "Soup" gives "\n- 2 x Soup"
                    // and qty 1 gives "\n- Soup".
                    details.Append("\n- ").
                        Append(r.reservDetail.Qty > 1 ? r.reservDetail.Qty + " x " : string.Empty).
                        Append(r.reservDish.DishDesc);
                }
            }
            this.lblName.Text = details.ToString();
            // The label turns opaque so the transaction's own background colour shows. Clear turns
            // it transparent again.
            this.lblName.Transparent = false;
            this.lblName.HexBackColor = deliveryTransaction.HexBackColor;
        }

        void HM3DeliveryItem_OnClearData(object sender, EventArgs e)
        {
            this.lblName.Text = string.Empty;
            this.lblName.Transparent = true;
            // Matches the background colour set in InitializeComponent.
            this.lblName.HexBackColor = "#C0-C0-C0";
        }

        #endregion
    }
}
