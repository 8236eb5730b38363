/*
 * Shows the reservation times for one day as a clickable list. The counter data comes either from
 * the four-argument constructor or, on the first ProcessData, from a web service call for the
 * configured default canteen. ProcessData and the click handler share the same counter field, so
 * data loaded once is reused. Clicking a time opens the dishes window for that time, and both
 * header buttons return to the main menu.
 */
using IxmeTia.Interfaces.HM3.Classes;
using System.Collections.Generic;
using IxmeTia.HostApplication;
using ZTTransactions.Classes;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZTUtilities.WebServiceHandling;
using ZTGraphicLib.Controls;
namespace IxmeTia.Applications.HM3
{
	public class HM3ReservationCountersTimesUI : HRAppWindow
	{
		/// <summary>
		/// Set once when the window is created, so the fetch and the listed times both use that
		/// day.
		/// </summary>
		private DateTime date = DateTime.Today;
		/// <summary>
		/// Null until the constructor or ProcessData fills it, and once set it is not fetched
		/// again.
		/// </summary>
		private ReservationCountersJSON reservationCounters;
		public HM3ReservationCountersTimesUI()
		{
			InitializeComponent();
		}
		public HM3ReservationCountersTimesUI(string language, HRUser user, HRAppData appData) : base(language, user, appData)
		{
			InitializeComponent();
		}
		public HM3ReservationCountersTimesUI(string language, HRUser user, HRAppData appData, ReservationCountersJSON obj) : base(language, user, appData)
		{
			InitializeComponent();
			reservationCounters = obj;
		}
		public override void Translate()
		{
			base.Translate();
			lblWindowTitle.Text = GetApplicationStringLocalized("reservationCounters", "Reservation counters");
		}
		public override bool ProcessData()
		{
			{
				// StopWait sits in the finally block, so the wait state ends on an early return or
				// an exception.
				StartWait(false);
				try
				{
					// The list is cleared first, so a failed fetch leaves it empty instead of
					// showing old rows.
					countersTimesScrollableList.ClearData();
					if (reservationCounters == null)
					{
						HM3Configuration configuration = HM3Configuration.GetConfigurationFromLocalValues();
						ZTWBSResponse<ReservationCountersJSON> reservationCountersResponse = ReservationCounters.GetReservationCounters(Language, configuration.DefaultCanteen, date);
						// On a non-OK status the field stays null, so the next ProcessData tries
						// the fetch again.
						if (reservationCountersResponse.Status != StatusValues.OK)
						{
							bool result = false;
							ShowMsgBoxErrorWBS(reservationCountersResponse.FormattedErrorMessage, out result);
							return false;
						}
						reservationCounters = reservationCountersResponse.DataContent;
					}
					var dataSource = new List<object>();
					foreach (var time in reservationCounters.GetTimes(date))
					{
						dataSource.Add(time);
					}
					countersTimesScrollableList.LoadData(typeof(HM3ReservationCountersTimesItem), dataSource.ToArray());
					return true;
				}
				finally
				{
					StopWait();
				}
			}
		}
		private void countersTimesScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
		{
			if (e.DataObject == null)
			{
				return;;
			}
			// Only DateTime items, the loaded times, open the dishes window.
			if (!(e.DataObject is DateTime))
			{
				return;;
			}
			DateTime time = (DateTime) e.DataObject;
			RequestNewHRAppWindow(typeof(HM3ReservationCountersDishesUI), _language, reservationCounters, time);
		}
		private void btnHeaderDx2_Click(object sender, EventArgs e)
		{
			RequestNewMainMenuWindow();
		}
		private void btnHeaderSx_Click(object sender, EventArgs e)
		{
			RequestNewMainMenuWindow();
		}
		#region Disposing
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private IContainer components = null;
		private ZTScrollableList countersTimesScrollableList;
		#region Base code
		private void InitializeComponent()
		{
			this.countersTimesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
			this.headerCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderSx
			// 
			this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);
			this.btnHeaderSx.Visible = true;
			this.btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Messages_Images_DeleteMsgImage_png;
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumSmall;
			this.lblWindowTitle.Visible = true;
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10.0F, System.Drawing.FontStyle.Regular);
			// 
			// countersTimesScrollableList
			// 
			this.countersTimesScrollableList.AllowScrolling = false;
			this.countersTimesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.countersTimesScrollableList.BorderThickness = new int[] {0, 0, 0, 0};
			this.countersTimesScrollableList.ColumnLabels = null;
			this.countersTimesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.countersTimesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.None;
			this.countersTimesScrollableList.DefaultGroupFieldFormat = null;
			this.countersTimesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
			this.countersTimesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.BookAntiqua;
			this.countersTimesScrollableList.GroupByField = "";
			this.countersTimesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.ExtraSmall;
			this.countersTimesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialBlack;
			this.countersTimesScrollableList.HeaderHexForeColor = null;
			this.countersTimesScrollableList.HexBackColor = "#C0-C0-C0";
			this.countersTimesScrollableList.HexBorderColor = "#A0-A0-A0";
			this.countersTimesScrollableList.Location = new System.Drawing.Point(34, 173);
			this.countersTimesScrollableList.Name = "countersTimesScrollableList";
			this.countersTimesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.ByFixedPages;
			this.countersTimesScrollableList.ShowHeader = false;
			this.countersTimesScrollableList.Size = new System.Drawing.Size(417, 408);
			this.countersTimesScrollableList.TabIndex = 3;
			this.countersTimesScrollableList.Transparent = true;
			this.countersTimesScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.countersTimesScrollableList_ItemClicked);
			// 
			// HM3ReservationCountersTimesUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(106F, 106F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.countersTimesScrollableList);
			this.Name = "HM3ReservationCountersTimesUI";
			this.Controls.SetChildIndex(this.countersTimesScrollableList, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
