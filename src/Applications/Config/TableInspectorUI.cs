/*
 * Lets a maintenance user browse the application's SQLite tables. ProcessData fills the combo box
 * with table names from sqlite_master, minus an exclusion list. Picking a name loads up to 1000 of
 * that table's rows into the grid, with one text column per field. The header button asks the host
 * for the maintenance menu window and passes on the access level given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using IxmeTia.Applications;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions;
using ZTUtilities;
using SQLiteDBManager;
namespace IxmeTia.Applications.Config
{
    public class TableInspectorUI : ZTBaseWindow
    {
        private IContainer components = null;
        private DataGrid dgTable;
        private ZTComboBox cmbTables;

        /// <summary>
        /// Access level from the constructor, passed on when returning to the maintenance menu.
        /// </summary>
        private int _accessLevel;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgTable = new System.Windows.Forms.DataGrid();
            this.cmbTables = new ZTGraphicLib.Controls.ZTComboBox();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // dgTable
            // 
            this.dgTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTable.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.dgTable.BackgroundColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.dgTable.Font = new System.Drawing.Font("Arial", 12F);
            this.dgTable.Location = new System.Drawing.Point(3, 151);
            this.dgTable.Name = "dgTable";
            this.dgTable.RowHeadersVisible = false;
            this.dgTable.Size = new System.Drawing.Size(474, 646);
            this.dgTable.TabIndex = 3;
            // 
            // cmbTables
            // 
            this.cmbTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTables.Location = new System.Drawing.Point(3, 101);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(329, 40);
            this.cmbTables.TabIndex = 4;
            this.cmbTables.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.XX_Large;
            this.cmbTables.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.cmbTables.SelectedIndexChanged += new System.EventHandler(this.cmbTables_SelectedIndexChanged);
            // 
            // TableInspectorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cmbTables);
            this.Controls.Add(this.dgTable);
            this.Name = "TableInspectorUI";
            this.Controls.SetChildIndex(this.dgTable, 0);
            this.Controls.SetChildIndex(this.cmbTables, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public TableInspectorUI()
        {
            InitializeComponent();
        }

        public TableInspectorUI(string language, int accessLevel) :base("Configuration", language)
        {
            InitializeComponent();
            _accessLevel = accessLevel;
            _needThreadsSuspended = true;
            // The timeout is set in milliseconds from a value configured in seconds, so 30 becomes
            // 30000.
            _timeout = Configuration.GetValueAsInt(SectionDef.EMAIL, ParamDef.PROCESS_TIMEOUT_IN_SECONDS) * 1000;
        }

        public override bool ProcessData()
        {
            // Tables that are never offered for browsing, including SQLite's own sqlite_sequence
            // bookkeeping table.
            string[] notList = ("CONFIGURATION|STATIC_CONFIG_VALUES|sqlite_sequence|MAINTENANCE_USERS").Split('|');
            try
            {

                string selectStatement = "SELECT name FROM sqlite_master WHERE type='table' and name not in ('" + string.Join("','", notList) + "') order by name";
                using (var tableNames = SQLiteDatabase.ExecuteReader(selectStatement))
                {
                    while (tableNames.Read())
                    {
                        // Names are appended without clearing first, so each successful call adds
                        // the full list again.
                        cmbTables.Items.Add(((DbDataReader)tableNames)["name"].ToString());
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Drops any names added before the failure so no partial list stays visible.
                cmbTables.Items.Clear();
                ExceptionManager.ManageClassException(e);
                bool yesNo;
                ShowMsgBoxError(GetApplicationStringLocalized("tableLoadingError", "Error Loading Tables"), out yesNo);
                return false;
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), String.Empty, _accessLevel);
            
        }

        private void cmbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTables.SelectedItem!=null)
            {
             string tableName = cmbTables.SelectedItem.ToString();
                // Embedded double quotes are doubled so the name stays one quoted identifier, for
                // example a"b becomes "a""b".
                var dataResult= SQLiteDatabase.ExecuteReader("SELECT * FROM \""+ tableName.Replace("\"", "\"\"") + "\" LIMIT 1000");
                DataSet ds = new DataSet();
                DataTable table = new DataTable();
                ds.Tables.Add(table); 
                // Turning off constraint checking keeps rows from the reader that break the loaded
                // schema's keys from raising an exception.
                ds.EnforceConstraints = false;
                table.Load(dataResult);
                dgTable.DataSource = table;
                dgTable.TableStyles.Clear();

                DataGridTableStyle tableStyle = new DataGridTableStyle();
                // The grid applies a table style only to the bound table whose name matches this
                // mapping name.
                tableStyle.MappingName = table.TableName;

                foreach (DataColumn item in table.Columns)
                {
                    DataGridColumnStyle columnStyle = new DataGridTextBoxColumn();
                    // Each column is a third of the grid width, so a 474-pixel grid gives
                    // 158-pixel columns and about three fit before scrolling.
                    columnStyle.Width = dgTable.Width / 3;
                   columnStyle.MappingName = item.ColumnName;
                    columnStyle.HeaderText = item.ColumnName;
                    tableStyle.GridColumnStyles.Add(columnStyle);
                }

                dgTable.TableStyles.Add(tableStyle);
            }
        }
    }
}
