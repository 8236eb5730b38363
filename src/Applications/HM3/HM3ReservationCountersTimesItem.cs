/*
 * List row that shows one DateTime as a localized date label and a separate short-time label. Its
 * icon becomes visible only once a date is loaded. Clearing hides the icon and empties both
 * labels.
 */
using System;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.HM3
{
	public partial class HM3ReservationCountersTimesItem : ZTScrollableListItem
	{
		public HM3ReservationCountersTimesItem()
		{
			InitializeComponent();
		}

		void HM3ReservationCountersTimesItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
		{
			// Data that is not a DateTime is ignored, leaving the row's current contents as they
			// were.
			if (e.DataObject is DateTime) { 
			    DateTime time = ((DateTime)e.DataObject); 

                this.lblDate.Text = Localize.GetLocalizedDateTime(time, DateTimeFormat.FULL_DATE_SHORT_YEAR);
                this.lblTime.Text = Localize.GetLocalizedDateTime(time, DateTimeFormat.SHORT_TIME);
                this.itemImage.Visible = true;
			}
		}

		void HM3ReservationCountersTimesItem_OnClearData(object sender, EventArgs e)
		{
			this.itemImage.Visible = false;

			this.lblDate.Text = string.Empty;
			this.lblTime.Text = string.Empty;
		}
	}
}
