/*
 * Shows one time-interval entry in a scrollable list. Loading it with an HM3MenuTimeInterval fills
 * a date label and a time label and shows an icon picked by whether the interval has a
 * reservation. Clearing it hides the icon and blanks both labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.Localization;
using CommonUtilities.ExtensionMethods;
using IxmeTia.Interfaces.HM3.Classes;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HM3
{
	public partial class HM3SelectTimeIntervalItem : ZTScrollableListItem
	{
		public HM3SelectTimeIntervalItem()
		{
			InitializeComponent();
			
		}
				
		private void HM3SelectTimeIntervalItem_OnLoadData(ZTGraphicLib.Controls.ZTScrollableListItem sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
		{
			// Any other kind of data object leaves the item as it is.
			if (!(e.DataObject is IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval))
				return;

			IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval dms = (IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval)e.DataObject;
			itemImage.Visible = true;
			
			lblDate.Text = Localize.GetLocalizedDateTime(dms.datetime, DateTimeFormat.ShortDate);
			lblTime.Text = Localize.GetLocalizedDateTime(dms.datetime, DateTimeFormat.HHmm);
			// A reservation shows the page-ok icon. Otherwise the cancel icon is shown and the
			// time label takes the date label's text colour.
			if (dms.has_reservation)
			{
				itemImage.Image = ZTStoredImage.PageOkIcon64;
			}
			else
			{
				itemImage.Image = ZTStoredImage.CancelIcon64;
			
				lblTime.HexForeColor = lblDate.HexForeColor;
			}
			
		}

		private void HM3SelectTimeIntervalItem_OnClearData(object sender, EventArgs e)
		{
			itemImage.Visible = false;
			lblDate.Text = String.Empty;
			lblTime.Text = String.Empty;
		}
	}
}
