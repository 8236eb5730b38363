/*
 * Displays one dish group row in a scrollable list: the label gets its configured color at
 * construction, and load and clear events set or blank its text.
 */
using System;
using System.Windows.Forms;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HM3.Classes;
using static ZTGraphicLib.Controls.ZTControlText;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3ReservationCountersDishesGroupItem : ZTScrollableListGroup
    {
        public HM3ReservationCountersDishesGroupItem()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this configured color replaces the designer's
            // value.
            lblGroupItem.HexForeColor = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.ormRoomContainers, ZTConfiguration.ParamDef.ormRoomsAttributes_itemForeColor);
        }

        private void HM3ReservationCountersDishesGroupItem_OnLoadData(ZTScrollableListGroup sender, DataObjectEventArgs e)
        {
            // Other data types are ignored, leaving the previous text shown.
            if (!(e.DataObject is ReservationCountersDishJSON))
                return;
            ReservationCountersDishJSON oBaItem = (ReservationCountersDishJSON)e.DataObject;

            lblGroupItem.Text = oBaItem.TypeDesc;
        }

        private void HM3ReservationCountersDishesGroupItem_OnClearData(object sender, EventArgs e)
        {
            lblGroupItem.Text = string.Empty;
        }
    }
}
