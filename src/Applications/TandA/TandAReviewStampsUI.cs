/*
 * Lists the stamp transactions recorded for one badge, grouped by day. The constructor stores the
 * badge. ProcessData queries the transactions for that badge, newest first, and loads them into a
 * scrollable list while a wait indicator is shown. The right header button returns to TandAMainUI.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTConfiguration;
using ZTTransactions.Classes;
using ZTTransactions.ClassDbWrappers;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.TandA
{
    /// <summary>
    /// Classe IxmeTia.Applications.TandA.TandAReviewStampsUI;
    /// Visualizza il dettaglio delle timbrature di un giorno
    /// </summary>
    public class TandAReviewStampsUI : ZTBaseWindow
    {
        System.ComponentModel.IContainer m_Components;
        #region Appdata
        private ZTGraphicLib.Controls.ZTScrollableList stampsScrollableList;
        #endregion

        /// <summary>
        /// Null until a query runs; ProcessData replaces null with an empty sequence before
        /// loading.
        /// </summary>
        IEnumerable<Transaction> loadedTransactions;

        /// <summary>
        /// Fixed by the constructor; ProcessData compares it by reference with BadgeRecord.Empty to
        /// decide whether to query.
        /// </summary>
        private BadgeRecord registeredBadge;
        #region Costruttori Distruttori

        /// <summary>
        /// Costruttore senza parametri richiesto dal WindowsForms designer. 
        /// ATTENZIONE: non usare!!!!
        /// </summary>
        public TandAReviewStampsUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Costruttore principale
        /// </summary>        
        /// <param name="language">id della lingua da utilizzare</param>
        public TandAReviewStampsUI(string language, BadgeRecord _registeredBadge)
            : base("TandA", language)
        {
            InitializeComponent();

            this.registeredBadge = _registeredBadge;
        }
        #endregion

        #region Gestione Finestra
        ///<summary>
        ///Traduzioni tutti i testi della finestra, nella lingua corrente
        ///</summary>
        public override  void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = this.GetApplicationStringLocalized("registrations", "Stamps review");


        }

        #endregion

        #region Form Designer
        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_Components != null)
                {
                    m_Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            stampsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            SuspendLayout();
            // 
            // btnHeaderDx2
            // 
			btnHeaderDx2.Click += btnHeaderDx2_Click;			
            // 
            // lblWindowTitle
            //                                    
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
			
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			// 
            // stampsScrollableList
            // 
            stampsScrollableList.AllowScrolling = false;
			stampsScrollableList.BackgroundImage = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
			stampsScrollableList.BorderThickness = new int[] {
			0,
			0,
			0,
			0};
            this.stampsScrollableList.ColumnLabels = null;
            this.stampsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DateYear;
            this.stampsScrollableList.GroupByField = "";
            this.stampsScrollableList.DefaultGroupFieldFormat = null;
            this.stampsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.stampsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.stampsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.B;
            this.stampsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.stampsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.A;
            this.stampsScrollableList.HeaderHexForeColor = null;
            this.stampsScrollableList.HexBackColor = "#C0-C0-C0";
            this.stampsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.stampsScrollableList.Location = new System.Drawing.Point(3, 172);
            this.stampsScrollableList.Name = "stampsScrollableList";
            this.stampsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.VerticalScrollBarOnQuarters;
            this.stampsScrollableList.ShowHeader = false;
            this.stampsScrollableList.Size = new System.Drawing.Size(507, 635);
            this.stampsScrollableList.TabIndex = 3;
			stampsScrollableList.Transparent = true;
            // 
            // TandAReviewStampsUI

            // 

            this.Controls.Add(this.stampsScrollableList);
            this.Name = "TandAReviewStampsUI";
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Size = new System.Drawing.Size(513, 835);
            this.Controls.SetChildIndex(this.stampsScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region HEADER CONTROL EVENTS

        /// <summary>
        /// Header - Pulsante destro
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(IxmeTia.Applications.TandA.TandAMainUI), string.Empty);
        }
        #endregion

        public override bool ProcessData()
        {
            // The matching StopWait sits in finally, so the indicator is cleared even if the query
            // or the load throws.
            StartWait(false);
            try
            {
                // Uses reference identity, so only the BadgeRecord.Empty instance skips the query.
                // A separate record with the same contents is still queried.
                if (!ReferenceEquals(registeredBadge, BadgeRecord.Empty))
                {
                    // Single quotes in the ticket id are doubled so it stays inside the SQL string
                    // literal, so O'Neil becomes O''Neil. TSTRANSACTION DESC puts the newest stamp
                    // first.
                    loadedTransactions = TransactionDbWrapper.GetAllBy(
                        "IDTICKET = '" + registeredBadge.IdTicket.ToString().Replace("'", "''") + "' ORDER BY TSTRANSACTION DESC");
                }
                stampsScrollableList.GroupByField = "TimeStamp";
                // Day headers show a two-digit day, the full month name and a four-digit year.
                stampsScrollableList.DefaultGroupFieldFormat = "{0:dd MMMM yyyy}";
                stampsScrollableList.LoadData(typeof(StampsReview.TandAStampDetail), (loadedTransactions ?? Enumerable.Empty<Transaction>()).ToArray());

                return true;
            }
            finally { StopWait(); }
        }
    }
}
