/*
 * Shows a month calendar that marks the days with anomalies and lets the user page between months.
 * The starting month comes from a passed transaction, or else the current month, and selectable
 * dates are bounded by the employee's DateAssumption and DateLayOff. ProcessData fetches that
 * month's anomalies, replaces the stored transaction with the response and marks each anomaly
 * date. The arrow buttons shift the month and reload, and clicking a day passes the transaction
 * and the chosen date to HRWAnomaliesUI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HRW.Classes;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using System.Linq;

namespace IxmeTia.Applications.HRW
{
	public partial class HRWCalendarUI : HRAppWindow
	{
		/// <summary>
		/// Month shown and requested; the arrow handlers change it before each reload.
		/// </summary>
		YearMonth yearMonth;
		/// <summary>
		/// Replaced by every successful ProcessData; the day-click handler reads it.
		/// </summary>
		HRWTransaction transaction;

		public HRWCalendarUI() : base()
		{
			InitializeComponent();
		}

		public HRWCalendarUI(string language,HRUser user, HRAppData appData) : this(language, user, appData, null)
		{

		}

		public HRWCalendarUI(string language, HRUser user, HRAppData appData, HRWTransaction transaction) : base(language, user, appData)
		{
			InitializeComponent();

			this.btnHeaderSx.Visible = true;
			this.btnHeaderSx.Image = ZTStoredImage.IconMenu;
			// Both header buttons open the main menu through the same handler.
			this.btnHeaderSx.Click += this.btnHeaderDx2_Click;

			// Without an employee, the wide date range set in InitializeComponent stays in force.
			if (loggedUser.Employee != null) {
				this.ztCalendar.MaxValidDate = loggedUser.Employee.DateLayOff;
				this.ztCalendar.MinValidDate = loggedUser.Employee.DateAssumption;
			}

			this.transaction = transaction;
			

			if (transaction != null) {
				this.yearMonth = transaction.YearMonth;
			} else {
				this.yearMonth = CommonUtilities.YearMonth.Current;
			}

			this.lblMonthYear.HexForeColor = Configuration.GetValue(SectionDef.Apps,ParamDef.AppPrimaryColor); ;


		}

		public override void Translate()
		{
			base.Translate();

			this.lblWindowTitle.Text = GetApplicationStringLocalized("calendar","Calendar");
		}

		public override bool ProcessData()
		{
			StartWait(true);
			try {
				this.breadcrumbsPanel.ShowBreadcrumbs(1,6);
				
				ZTWBSResponse<HRWTransaction> rsp = Anomaly.GetAnomalies(transaction,loggedUser.LoginData,this.yearMonth);
				if (rsp.Status != StatusValues.Success) {
					// Returns false without touching the calendar or label.
					ShowMsgBoxErrorWBS(rsp.FormattedErrorMessage, out _);
					return false;
				}

				this.transaction = rsp.DataContent;
				this.ztCalendar.CurrentYearMonth = yearMonth;
				this.lblMonthYear.Text = yearMonth.FirstDay.GetLocalizedDateTime(DateTimeFormat.FullMonth);

				// Distinct marks a day with several anomalies only once.
				List<DateTime> anomaliesDates = transaction.Anomalies.Select(an => an.Date).Distinct().ToList();
				// Clearing first stops the previous month's marks from carrying over.
				ztCalendar.ClearMarkedDays();
				ztCalendar.AddMarkedDays(anomaliesDates);

				return true;
			}
			finally {
				StopWait();
			}
		}

		void btnHeaderDx2_Click(object sender, EventArgs e)
		{
			RequestNewMainMenuWindow();
		}
		void btnRw_Click(object sender, EventArgs e)
		{
			yearMonth = yearMonth.AddMonths(-1);
			ProcessData();
		}
		void btnFw_Click(object sender, EventArgs e)
		{
			yearMonth = yearMonth.AddMonths(1);
			ProcessData();
		}

		private void ztCalendar_DataClicked(object sender, CalendarDataClickedEventArgs e)
		{
			transaction.SourceModule = GenericModuleID.CalendarUI;
			transaction.SelectedDate = e.SelectedDate;
			RequestNewHRAppWindow(typeof(HRWAnomaliesUI), _language, new object[] { transaction });
		}
	}
}
