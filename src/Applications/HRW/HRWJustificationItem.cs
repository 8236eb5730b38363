/*
 * A list row that shows one justification. When the scrollable list loads data into it, the row
 * shows the Justification's Description beside the justification image. When the list clears it,
 * the text becomes empty and the image is set to None, so a reused row never shows stale content.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZTGraphicLib.Controls;
using IxmeTia.Interfaces.HRW.Classes;

namespace IxmeTia.Applications.HRW {
    public partial class HRWJustificationItem : ZTScrollableListItem {
        public HRWJustificationItem() {
            InitializeComponent();
        }

        private void HRWJustificationItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e) {
            // A data object that is not a Justification changes nothing, so the row keeps whatever
            // text and image it already had.
            if (e.DataObject is Justification) {
                justificationText.Text = (e.DataObject as Justification).Description;
                itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.JustificationImage;
            }
        }

        /// <summary>
        /// Clear data event for setting default data
        /// </summary>
        /// <param name="sender">Sender control</param>
        /// <param name="e">Event arguments</param>
        private void HRWJustificationItem_OnClearData(object sender, EventArgs e) {
            this.justificationText.Text = string.Empty;
            this.itemImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
        }
    }
}
