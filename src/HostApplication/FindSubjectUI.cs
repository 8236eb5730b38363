/*
 * Lets the user find a person by typing in a text box. Each text change queries SUBJECTS_BADGES
 * and shows up to 100 matches in a grid. Clicking a row, or pressing Enter on a hexadecimal entry,
 * opens the next window with that badge. DoSearch resets the current row and selected badge, and
 * the grid's cell-change handler then records the badge that LaunchBadge passes on.
 * AppsLoader.OkHM3Delivery decides whether the next window is HM3DeliveryUI or TandAMainUI, both
 * for a chosen badge and for the header button that leaves without one.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using CommonUtilities.ExtensionMethods;
using CommonUtilities.OS;

using ZTGraphicLib.Controls;

using ZTConfiguration;


using IxmeTia;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.TandA;
using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.HostApplication
{
	public partial class FindSubjectUI : ZTBaseWindow
	{
		private const string SEARCH_NAME = "search";
		private const int MIN_SEARCH_LENGTH = 3;
		private const int MAX_RECORDS = 100;

		/// <summary>
		/// Index of the current grid row, or -1 when no search result is selected.
		/// </summary>
		private int current_row = -1;

		HM3DeliveryTransaction HM3trans;

		DataTable table;

		string selected_badge;
		public FindSubjectUI()
		{
			InitializeComponent();
			
		}

		public FindSubjectUI(string language, HM3DeliveryTransaction trans) : this (language)
		{
			HM3trans = trans;
		}

		public FindSubjectUI(string language) : base ("TandA", language)
		{
			InitializeComponent();
			// The configured value is in seconds and is turned into milliseconds, so 30 gives
			// 30000.
			_timeout = Configuration.GetValueAsInt(SectionDef.HM3, ParamDef.IdleTimeoutHM3WREST_missed) * 1000;

			txtBoxDataEnter.Font = new Font("Open Sans Light", ZTGraphicLib.GraphicsObjects.FormFactor.GetLabelFontSize(ZTGraphicLib.GraphicsObjects.FontDimension.xMedium), FontStyle.Regular);
			dgSubject.Font = new Font("Open Sans Light", ZTGraphicLib.GraphicsObjects.FormFactor.GetLabelFontSize(ZTGraphicLib.GraphicsObjects.FontDimension.xSmall), FontStyle.Regular);

			headerCtrl.Dock = DockStyle.Top;

			DataGridTableStyle t = new DataGridTableStyle();
			// This must match the TableName that DoSearch gives the result table, because a
			// DataGrid applies a table style only to a table of the same name. With the match,
			// only the three columns below are shown and IDTICKET stays hidden.
			t.MappingName = SEARCH_NAME;
			DataGridColumnStyle cs = new DataGridTextBoxColumn();
			cs.Width = 130;
			cs.MappingName = "BADGE";
			cs.HeaderText = GetApplicationStringLocalized("badge", "badge");
			t.GridColumnStyles.Add(cs);

			cs = new DataGridTextBoxColumn();
			cs.Width = 170;
			cs.MappingName = "SURNAME";
			cs.HeaderText = GetApplicationStringLocalized("surname", "surname");
			t.GridColumnStyles.Add(cs);

			cs = new DataGridTextBoxColumn();
			cs.Width = 170;
			cs.MappingName = "NAME";
			cs.HeaderText = GetApplicationStringLocalized("name", "name");
			t.GridColumnStyles.Add(cs);

			dgSubject.TableStyles.Add(t);

			// Shows the numeric soft keyboard; FindSubjectUI_Closing hides it again.
			Sip.ShowSip(SipType.NumPad);
			
		}

		public override bool ProcessData()
		{
			// Lets pending window messages be handled before focus moves to the text box.
			Application.DoEvents();
			txtBoxDataEnter.Focus();
			return true;

		}

		private void DoSearch()
		{
			RefreshTimeout();
			
			// Doubling each single quote keeps a quote typed by the user inside the SQL string
			// literal it is placed in.
			string searchCriteria = txtBoxDataEnter.Text.Trim().Replace("'", "''");
			current_row = -1;
			selected_badge = string.Empty;
			
			// Fewer than three characters, such as "ab", empties the grid instead of running the
			// query.
			if (searchCriteria.Length < MIN_SEARCH_LENGTH)
			{
				dgSubject.DataSource = null;
				table = null;
				return;
			}

			// Name and surname match anywhere, case-insensitively; the badge matches on its
			// ending. Leading zeros are trimmed from the badge that is shown; IDTICKET, not shown,
			// is the badge as stored.
			string command = "select ltrim(IDTICKET,'0') as BADGE, SURNAME, NAME, IDTICKET from SUBJECTS_BADGES where lower(SURNAME) like lower('%" + searchCriteria +
							"%') or lower(NAME) like lower ('%" + searchCriteria +
							"%') or IDTICKET like upper('%" + searchCriteria +
							"') limit " + MAX_RECORDS;
			
			SQLiteDataReader r = SQLiteDBManager.SQLiteDatabase.ExecuteReader(command);
			DataSet dataSet = new DataSet();
			table = new DataTable();
			dataSet.Tables.Add(table);
			dataSet.EnforceConstraints = false;

			// The DataTable to Load the SqliteDataReader
			table.Load(r);
            table.TableName = SEARCH_NAME;

			dgSubject.DataSource = table;
			RefreshTimeout();
		}

		public void LaunchBadge()
		{
			if (AppsLoader.OkHM3Delivery)
			{
				RequestNewWindow(typeof(HM3DeliveryUI), _language, HM3trans, selected_badge);
			}
			else
			{
				RequestNewWindow(typeof(TandAMainUI), string.Empty, selected_badge);
			}
		}

		private void FindSubjectUI_Closing(object sender, EventArgs e)
		{
			Sip.HideSip();
		}

		private void btnHeaderDx2_Click(object sender, EventArgs e)
		{
			if (AppsLoader.OkHM3Delivery)
			{
				RequestNewWindow(typeof(HM3DeliveryUI), _language, HM3trans, string.Empty);
			}
			else
			{
				RequestNewWindow(typeof(TandAMainUI), string.Empty);
			}
		}

		private void dgSubject_CurrentCellChanged(object sender, EventArgs e)
		{
			current_row = dgSubject.CurrentRowIndex;
			dgSubject.Select(current_row);

			// The current row's badge as stored is what LaunchBadge passes on.
			selected_badge = table.DefaultView[current_row]["IDTICKET"].ToString();

		}

		private void dgSubject_Click(object sender, EventArgs e)
		{
            RefreshTimeout();

			// Launching needs a result table, a current row and a non-empty badge. After a new
			// search current_row is -1 until a cell is chosen.
			if (dgSubject.DataSource != null && current_row >= 0)
			{
				if (selected_badge != String.Empty)
				{
					
					LaunchBadge();
				}
			}
		}

		private void txtBoxDataEnter_KeyDown(object sender, KeyEventArgs e)
		{
            RefreshTimeout();

			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				string text = txtBoxDataEnter.Text.Trim();
				// A hexadecimal entry is taken as the badge exactly as typed and launched at once,
				// without picking a row from the grid.
				if (text.IsHex())
				{
					selected_badge = text;
					LaunchBadge();
				}
			}
		}

		private void txtBoxDataEnter_TextChanged(object sender, EventArgs e)
		{
			DoSearch();
		}

		private void FindSubjectUI_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key pressed on the window sends focus back to the text box, so typing always
			// feeds the search.
			txtBoxDataEnter.Focus();
		}
    }
}
