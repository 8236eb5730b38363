/*
 * Shows the transaction's upcoming dates as a list and passes the chosen date back to the
 * transaction. ProcessData fills the list from NextDatesList, with each row drawn by
 * HM3SelectDateItem, and Translate sets the localized title. A click on a row that holds a
 * DateTime calls the transaction's SelectDate. The list and its click handler are created in
 * InitializeComponent, which both constructors call.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HM3.Classes;
using IxmeTia.HostApplication;
using ZTExtWebServiceClient;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.HM3
{
    /// <summary>
    /// Applications.HM3.HM3SelectDate
    /// </summary>
    public class HM3SelectDate : HM3AppWindow
    {
        private System.ComponentModel.IContainer components;

        private ZTScrollableList datesScrollableList;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can be null here and is only
            // disposed when it is set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.datesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.lblWindowTitle.Visible = true;
            // 
            // HeaderCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // datesScrollableList
            // 
            this.datesScrollableList.AllowScrolling = false;
            this.datesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NoImage;
            this.datesScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.datesScrollableList.ColumnLabels = null;
            this.datesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.NotSet;
            this.datesScrollableList.GroupByField = "";
            this.datesScrollableList.DefaultGroupFieldFormat = null;
            this.datesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.datesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.datesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialNarrow;
            this.datesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.datesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.datesScrollableList.HeaderHexForeColor = null;
            this.datesScrollableList.HexBackColor = "#C0-C0-C0";
            this.datesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.datesScrollableList.Location = new System.Drawing.Point(32, 196);
            this.datesScrollableList.Name = "datesScrollableList";
            this.datesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.datesScrollableList.ShowHeader = false;
            this.datesScrollableList.Size = new System.Drawing.Size(417, 408);
            this.datesScrollableList.TabIndex = 5;
            this.datesScrollableList.Transparent = true;
            this.datesScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.datesScrollableList_ItemClicked);
            // 
            // HM3SelectDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.datesScrollableList);
            this.Name = "HM3SelectDate";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.datesScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public HM3SelectDate() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HM3SelectDate
        /// </summary>
        public HM3SelectDate(string language, HRUser user, HRAppData appData, IxmeTia.Interfaces.HM3.Classes.HM3Transaction transaction) 
            : base(language, user, appData, transaction)
        {
            InitializeComponent();
        }

        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = base.GetApplicationStringLocalized("selectDate", "Select date");
        }

        public override bool ProcessData()
        {
            base.StartWait(false);

            // The finally block ends the wait indicator started above, even if loading the list
            // throws.
            try
            {
                // Clearing first means a repeated call replaces the old rows instead of adding to
                // them, and a null dates list leaves the list empty.
                datesScrollableList.ClearData();

                if (_transaction.NextDatesList != null)
                {
                    // LoadData takes an object array, so each element is cast to DateTime and
                    // boxed into this list.
                    var dates = new System.Collections.Generic.List<object>();
                    foreach (DateTime date in _transaction.NextDatesList)
                        dates.Add(date);
                    datesScrollableList.LoadData(typeof(IxmeTia.Applications.HM3.HM3SelectDateItem), dates.ToArray());
                }

                // Reports success even when there were no dates to show.
                return true;
            }
            finally
            {
                base.StopWait();
            }
        }

        /// <summary>
        /// datesScrollableList_ItemClicked
        /// </summary>
        private void datesScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject == null)
                return;
            // Clicks whose data is null or not a DateTime are ignored.
            if (!(e.DataObject is DateTime))
                return;

            DateTime date = (DateTime)e.DataObject;

            // This window is passed along with the picked date.
            _transaction.SelectDate(this, date);
        }
    }
}
