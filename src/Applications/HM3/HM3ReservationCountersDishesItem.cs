/*
 * Shows one dish row with its description and quantity in a scrollable list; the designer wires
 * OnLoadData to fill both labels from the bound object and OnClearData to blank them.
 */
using System;
using System.Windows.Forms;
using IxmeTia.Interfaces.HM3.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3ReservationCountersDishesItem : ZTScrollableListItem
    {
        public HM3ReservationCountersDishesItem()
        {
            InitializeComponent();
        }

        private void HM3ReservationCountersDishesItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Any other data object is ignored, so the labels keep whatever text they already had.
            if (!(e.DataObject is ReservationCountersDishJSON)) return;
            ReservationCountersDishJSON item = (ReservationCountersDishJSON) e.DataObject;
            lblDishDesc.Text = item.DishDesc;
            // Qty is shown as its plain ToString form, for example 3 becomes "3".
            lblQuantity.Text = item.Qty.ToString();
        }

        private void HM3ReservationCountersDishesItem_OnClearData(object sender, EventArgs e)
        {
            lblDishDesc.Text = string.Empty;
            lblQuantity.Text = string.Empty;
        }
    }
}
