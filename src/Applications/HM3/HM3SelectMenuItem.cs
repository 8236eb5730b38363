/*
 * Shows one HM3Menu as a list row, with its description and a bullet image. The image changes when
 * the menu has a reservation. Load fills the row and Clear blanks it.
 */
using System;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.HM3.Classes;


namespace IxmeTia.Applications.HM3
{
    public partial class HM3SelectMenuItem : ZTScrollableListItem
    {

        #region constructor

        public HM3SelectMenuItem()
        {
            InitializeComponent();
        }

        #endregion


        #region event handlers

        void HM3SelectMenuItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Other data object types are ignored and leave the row as it was.
            if (!(e.DataObject is HM3Menu)) return;
            HM3Menu menu = (HM3Menu)e.DataObject;

            this.itemImage.Visible = true;
            this.lblMenu.Text = menu.Desc;
            // The checked bullet marks a menu that has a reservation. Both branches set the image,
            // so a reused row never keeps a stale state.
            if (menu.HasReservation)
                this.itemImage.Image = ZTStoredImage.EvladexMenuBulletChecked;
            else
                this.itemImage.Image = ZTStoredImage.EvladexMenuBullet;
        }

        void HM3SelectMenuItem_OnClearData(object sender, EventArgs e)
        {
            this.itemImage.Visible = false;
            this.lblMenu.Text = string.Empty;
        }

        #endregion
    }
}
