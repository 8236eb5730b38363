/*
 * A configuration window that lets an operator empty one of two fixed groups of SQLite tables:
 * master data or transactions. Each button handler disables the window and asks for confirmation.
 * On yes, it passes its table list to DeleteTables, which clears every listed table and its
 * sqlite_sequence row inside one transaction. The header button opens MaintenanceMenuUI and hands
 * back the access level received at construction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;
using CommonUtilities.Localization;
using ZTConfiguration;
using IxmeTia.HostApplication;
using System.Drawing.Drawing2D;
using ZTUtilities;
using ZTUtilities.Logging;
using SQLiteDBManager;
using System.Data.SQLite;
using System.Data.Common;

namespace IxmeTia.Applications.Config
{
	/// <summary>
	/// Summary description for TableMaintenaceUI.
	/// </summary>
	public class TableMaintenaceUI : ZTBaseWindow
	{
		private IContainer components;
		private ZTControlText delMasterData;
		private ZTControlText delTransactions;
		/// <summary>
		/// Set only by the two-argument constructor and used only when navigating back to
		/// MaintenanceMenuUI.
		/// </summary>
		private int _accessLevel = 0;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			delMasterData = new ZTGraphicLib.Controls.ZTControlText();
			delTransactions = new ZTGraphicLib.Controls.ZTControlText();
			headerCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.HexForeColor = "#54-54-54";
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
			// 
			// delMasterData
			// 
			this.delMasterData.AllowScrolling = false;
			this.delMasterData.AutosizeHeightToText = false;
			this.delMasterData.AutoSizeToImage = false;
			this.delMasterData.AutosizeWidthToText = false;
			this.delMasterData.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
			this.delMasterData.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
			this.delMasterData.HexBackColor = "#00-B8-BF";
			this.delMasterData.HexBorderColor = "#A0-A0-A0";
			this.delMasterData.HexDisabledColor = "#C0-C0-C0";
			this.delMasterData.HexForeColor = "#FF-FF-FF";
			this.delMasterData.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.delMasterData.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
			this.delMasterData.ImageFromPathFile = "";
			this.delMasterData.ImageNullColor = System.Drawing.Color.White;
			this.delMasterData.Location = new System.Drawing.Point(59, 288);
			this.delMasterData.Multiline = false;
			this.delMasterData.Name = "delMasterData";
			this.delMasterData.Size = new System.Drawing.Size(355, 52);
			this.delMasterData.TabIndex = 3;
			this.delMasterData.Text = "Delete Master Data";
			this.delMasterData.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.delMasterData.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
			this.delMasterData.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.DIN;
			this.delMasterData.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.delMasterData.TextImageSeparator = 0;
			this.delMasterData.Transparent = false;
			this.delMasterData.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
			this.delMasterData.Click += new System.EventHandler(this.delMasterData_Click);
			// 
			// delTransactions
			// 
			this.delTransactions.AllowScrolling = false;
			this.delTransactions.AutosizeHeightToText = false;
			this.delTransactions.AutoSizeToImage = false;
			this.delTransactions.AutosizeWidthToText = false;
			this.delTransactions.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
			this.delTransactions.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image;
			this.delTransactions.HexBackColor = "#00-B8-BF";
			this.delTransactions.HexBorderColor = "#A0-A0-A0";
			this.delTransactions.HexDisabledColor = "#C0-C0-C0";
			this.delTransactions.HexForeColor = "#FF-FF-FF";
			this.delTransactions.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.delTransactions.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
			this.delTransactions.ImageFromPathFile = "";
			this.delTransactions.ImageNullColor = System.Drawing.Color.White;
			this.delTransactions.Location = new System.Drawing.Point(59, 363);
			this.delTransactions.Multiline = false;
			this.delTransactions.Name = "delTransactions";
			this.delTransactions.Size = new System.Drawing.Size(355, 60);
			this.delTransactions.TabIndex = 4;
			this.delTransactions.Text = "Delete Transactions";
			this.delTransactions.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.delTransactions.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
			this.delTransactions.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.DIN;
			this.delTransactions.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.delTransactions.TextImageSeparator = 0;
			this.delTransactions.Transparent = false;
			this.delTransactions.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
			this.delTransactions.Click += new System.EventHandler(this.delTransactions_Click);
			// 
			// TableMaintenaceUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.delMasterData);
			this.Controls.Add(this.delTransactions);
			this.Name = "TableMaintenaceUI";
			this.Controls.SetChildIndex(this.delTransactions, 0);
			this.Controls.SetChildIndex(this.delMasterData, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region Constructors

		/// <summary>
		/// Empty constructor
		/// </summary>
		public TableMaintenaceUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor assigns shared components.
		/// </summary>
		public TableMaintenaceUI(string language, int accessLevel) : base("Configuration", language)
		{
			InitializeComponent();
			this._accessLevel = accessLevel;
			this._needThreadsSuspended = true;
			// The configured logout time is multiplied by 1000, so a configured 120 gives a
			// _timeout of 120000.
			_timeout =(Configuration.GetValueAsInt(SectionDef.HostApp, ParamDef.HostApp_LogoutTime)*1000);

			this.lblWindowTitle.Visible = true; 
			// Both buttons take the panel color from configuration, overriding the color set in
			// InitializeComponent.
			this.delMasterData.HexBackColor = Configuration.GetValue(SectionDef.Toplevel, ParamDef.Toplevel_PanelsColor);
			this.delTransactions.HexBackColor = Configuration.GetValue(SectionDef.Toplevel, ParamDef.Toplevel_PanelsColor);
		}


		#endregion Constructors

		#region Eventos

		public override void Translate()
		{
			base.Translate ();
			this.lblWindowTitle.Text = GetApplicationStringLocalized("TablesMaintenance", "Tables Maintenance");

			//buttons
			this.delMasterData.Text = GetApplicationStringLocalized("deleteMasterData", "Delete Master Data");
			this.delTransactions.Text = GetApplicationStringLocalized("deleteTransactions", "Delete Transactions");
		}

		/// <summary>
		/// All deletes share one transaction, so either every listed table is emptied or, on any
		/// failure, Rollback leaves all of them as they were. An empty array commits nothing and
		/// still writes the log entry.
		/// </summary>
		private void DeleteTables(string[] tablesToDelete)
		{
            SQLiteTransaction transaction = null;
            string query;
            string query0;

            bool YesSelected;

			try
			{
                transaction = SQLiteDatabase.Connection.BeginTransaction();
                foreach (string tableToDelete in tablesToDelete)
                {
                    query = "DELETE FROM " + tableToDelete;
                    // Removing the table's row from sqlite_sequence resets its AUTOINCREMENT
                    // counter. If the table has no such row, this delete affects nothing.
                    query0 = "DELETE FROM sqlite_sequence WHERE name='" + tableToDelete + "'";
                    SQLiteDatabase.ExecuteNonQuery(query, transaction);
                    SQLiteDatabase.ExecuteNonQuery(query0, transaction);
                }
                transaction.Commit();
                // Logged only after Commit succeeds, e.g. "Tables TRANSACTIONS, GTL_TRANSACTIONS,
                // HM3_DELIV correctly deleted".
                LogWriter.WriteLogEntry("Tables " +string.Join(", ", tablesToDelete) + " correctly deleted", LogLevel.TableActionsLog);
			}
			catch(Exception ex)
			{
                // transaction is still null if BeginTransaction itself threw, so no rollback is
                // attempted in that case.
                if (transaction != null)
                    transaction.Rollback();
                // The error is shown and then passed to ExceptionManager without being rethrown,
                // so the caller's finally block runs as a normal return.
                ShowMsgBoxError(ex.Message, out YesSelected);
				ExceptionManager.ManageClassException (ex);
			}
		}

		private void btnHeaderDx2_Click(object sender, EventArgs e)
		{
			 RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, new object[]{this._accessLevel});		
		}

		private void delMasterData_Click(object sender, EventArgs e)
		{
			// The window is disabled and both buttons are repainted before the modal confirmation,
			// so the disabled state is visible while the dialog is open.
			DisableWindow();

			this.delMasterData.Refresh();
			this.delTransactions.Refresh();

			try
			{
				bool YesSelected;
				// Deletion happens only when the dialog returns true.
				if(ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"), this.GetApplicationStringLocalized("confirmDeleteMasterData", "Do you want to delete all master data tables?"), out YesSelected))
				{
					string[] tablesToDelete = new string[] {"APPLICATIONS", "PUSHMESSAGES", "HOLIDAYS", "ALARMS", "REASONS", "BADGES", "SUBJECTS", "PENDING_NOTIFICATIONS", "EMPLOYEES", "GTL_CONFIGURATION_OPERATIONS", "GTL_CONFIGURATION_ENTITIES", "GTL_ENTITY_ATTRIBUTIONS", "GTL_ENTITY_RELATIONS"};
					DeleteTables(tablesToDelete);
				}
			}
			finally
			{
				// Runs even if the dialog or DeleteTables throws, so the window is always
				// re-enabled and repainted.
				ResumeWindow();
				this.delMasterData.Refresh();
				this.delTransactions.Refresh();
			}
		}

		private void delTransactions_Click(object sender, EventArgs e)
		{
			DisableWindow();

			this.delMasterData.Refresh();
			this.delTransactions.Refresh();

			try
			{
				bool YesSelected;
				// Uses the warning title instead of the confirmation title, because unsent
				// transactions are lost.
				if(ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), this.GetApplicationStringLocalized("confirmDeleteTransactions", "Do you want to delete all transactions?{LF}WARNING!{LF}All unsent transactions will be lost!"), out YesSelected))
				{
					// These three tables are cleared together, in this order, within the single
					// transaction of DeleteTables.
					string[] tablesToDelete = new string[] {"TRANSACTIONS", "GTL_TRANSACTIONS", "HM3_DELIV"};
					DeleteTables(tablesToDelete);
				}
			}
			finally
			{
				ResumeWindow();
				this.delMasterData.Refresh();
				this.delTransactions.Refresh();
			}
		}

		#endregion Eventos


	}
}
