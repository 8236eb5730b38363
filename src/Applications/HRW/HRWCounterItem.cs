/*
 * Fills one scrollable list row with a totalizer's description, its formatted value and a meal
 * icon, and blanks the row again when its data is cleared. The two handlers are attached to the
 * base list item's OnLoadData and OnClearData events during component initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HRW
{
    public partial class HRWCounterItem : ZTScrollableListItem
    {
        public HRWCounterItem()
        {
            InitializeComponent();
        }
        #region events      
        private void HRWCounterItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {   
            // Any other data object type leaves the row's current text and image as they were.
            if(e.DataObject is Totalizer)
            {
                this.lblDescription.Text = (e.DataObject as Totalizer).Description;
                this.lblFormattedValue.Text = (e.DataObject as Totalizer).FormattedValue;
                this.counterImage.Image = ZTStoredImage.IconMeal;
            }
        }

        private void HRWCounterItem_OnClearData(object sender, EventArgs e)
        {
            this.lblDescription.Text = string.Empty;
            this.lblFormattedValue.Text = string.Empty;
            this.counterImage.Image =ZTStoredImage.NoImage;
        }
        #endregion
    }
}
