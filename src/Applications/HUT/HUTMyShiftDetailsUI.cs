/*
 * Shows one day's shifts for the current user: a date heading and a scrollable list of that day's
 * shift events, grouped by activity time range. The main constructor receives the day and the full
 * shift set. OnLoad turns the first employee's activities into one row per event and loads them
 * into the list. ProcessData does no loading, because the day arrives already filled. The right
 * header button reopens HUTMyShiftsUI with the same shift set, and the left one goes to the main
 * menu.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using CommonUtilities.Localization;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTTransactions.Classes;
using ZTTransactions.ClassDbWrappers;
using IxmeTia.Interfaces.HUT;


namespace IxmeTia.Applications.HUT
{
    /// <summary>
    /// Classe IxmeTia.Applications.HUT.HUTMyShiftDetailsUI
    /// Applicazione per la visualizzazione dettaglio turni su singolo giorno
    /// </summary>
    public class HUTMyShiftDetailsUI : HRAppWindow
    {
		System.ComponentModel.IContainer m_Components;
        
        #region Gestione Controlli

        private ZTGraphicLib.Controls.ZTControlText lblDate;
        private ZTGraphicLib.Controls.ZTScrollableList shiftDetailsScrollableList;

        #endregion

        #region Campi di dominio

        /// <summary>
        /// Not read in this window; only handed back to HUTMyShiftsUI so that screen can reopen
        /// without reloading.
        /// </summary>
        private ShiftsWBS shifts;
        
        /// <summary>
        /// Supplies the date and employees read in OnLoad, so it must be set before the window
        /// loads.
        /// </summary>
        private IxmeTia.Interfaces.HUT.Classes.ShiftDay shiftDay;
        
        #endregion

        #region Dispose e codice autogenerato da IDE

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
		    // Only a managed dispose (disposing true) releases the component container; the base
		    // class always gets its own Dispose call.
		    if (disposing) {
				if (m_Components != null) {
					m_Components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Questo metodo Š utilizzato dal progettista 
		/// Non modificare il contenuto con l'editor di codice
		/// </summary>
		private void InitializeComponent()
		{
		    this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
		    this.shiftDetailsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
		    this.headerCtrl.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // btnHeaderDx2
		    // 
		    this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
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
		    // lblDate
		    // 
		    this.lblDate.AllowScrolling = false;
		    this.lblDate.AutosizeHeightToText = false;
		    this.lblDate.AutoSizeToImage = false;
		    this.lblDate.AutosizeWidthToText = false;
		    this.lblDate.BorderThickness = new int[] {
		            0,
		            0,
		            0,
		            0};
		    this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
		    this.lblDate.HexBackColor = "#C0-C0-C0";
		    this.lblDate.HexBorderColor = "#A0-A0-A0";
		    this.lblDate.HexDisabledColor = "#A9-A9-A9";
		    this.lblDate.HexForeColor = "#54-54-54";
		    this.lblDate.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
		    this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
		    this.lblDate.ImageFromPathFile = "";
		    this.lblDate.ImageNullColor = System.Drawing.Color.White;
		    this.lblDate.Location = new System.Drawing.Point(113, 151);
		    this.lblDate.Multiline = false;
		    this.lblDate.Name = "lblDate";
		    this.lblDate.Size = new System.Drawing.Size(250, 65);
		    this.lblDate.TabIndex = 4;
		    this.lblDate.Text = "ztControlText1";
		    this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
		    this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
		    this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.B;
		    this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
		    this.lblDate.TextImageSeparator = 0;
		    this.lblDate.Transparent = true;
		    this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.AutoSizedToWrapped;
		    // 
		    // shiftDetailsScrollableList
		    // 
		    this.shiftDetailsScrollableList.AllowScrolling = false;
		    this.shiftDetailsScrollableList.BackgroundImage = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
		    this.shiftDetailsScrollableList.BorderThickness = new int[] {
		            0,
		            0,
		            0,
		            0};
		    this.shiftDetailsScrollableList.ColumnLabels = null;
		    this.shiftDetailsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.DayMonthTextual;
		    this.shiftDetailsScrollableList.DefaultGroupFieldFormat = null;
		    this.shiftDetailsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
		    this.shiftDetailsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Normal;
		    this.shiftDetailsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.B;
		    this.shiftDetailsScrollableList.GroupByField = "";
		    this.shiftDetailsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
		    this.shiftDetailsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.A;
		    this.shiftDetailsScrollableList.HeaderHexForeColor = null;
		    this.shiftDetailsScrollableList.HexBackColor = "#C0-C0-C0";
		    this.shiftDetailsScrollableList.HexBorderColor = "#A0-A0-A0";
		    this.shiftDetailsScrollableList.Location = new System.Drawing.Point(3, 279);
		    this.shiftDetailsScrollableList.Name = "shiftDetailsScrollableList";
		    this.shiftDetailsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.BothScrollBarAlwaysVisible;
		    this.shiftDetailsScrollableList.ShowHeader = false;
		    this.shiftDetailsScrollableList.Size = new System.Drawing.Size(507, 352);
		    this.shiftDetailsScrollableList.TabIndex = 12;
		    this.shiftDetailsScrollableList.Transparent = true;
		    // 
		    // HUTMyShiftDetailsUI
		    // 
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.shiftDetailsScrollableList);
		    this.Controls.Add(this.lblDate);
		    this.Name = "HUTMyShiftDetailsUI";
		    this.Size = new System.Drawing.Size(513, 835);
		    this.Controls.SetChildIndex(this.lblDate, 0);
		    this.Controls.SetChildIndex(this.headerCtrl, 0);
		    this.Controls.SetChildIndex(this.lblWindowTitle, 0);
		    this.Controls.SetChildIndex(this.shiftDetailsScrollableList, 0);
		    this.headerCtrl.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
		
        #endregion
        #region Costruttori e override metodi base

        /// <summary>
        /// Costruttore di default, utilizzato dal designer
        /// Non usare
        /// </summary>
        public HUTMyShiftDetailsUI()
        {
            // Leaves shiftDay and shifts unset; OnLoad dereferences shiftDay, so only the main
            // constructor produces a window that can load.
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore principale, da usare
        /// </summary>
        /// <param name="language">lingua da usare</param>
        /// <param name="user">utente corrente</param>
        /// <param name="appData">dati accessori</param>
        /// <param name="shiftDay">oggetto che rappresenta un giorno dei turni</param>
        public HUTMyShiftDetailsUI(string language, HRUser user, HRAppData appData, ShiftDay shiftDay, ShiftsWBS shifts)
            : base(language, user, appData)
        {
            InitializeComponent();
            
            // gestisco back
            this.btnHeaderSx.Visible = true;
            // Turns the left header button into a back control; its handler goes to the main menu.
            this.btnHeaderSx.Image = ZTStoredImage.IEPD_ZTSiLightGrey_45_png;
            this.btnHeaderSx.Click += new EventHandler(btnHeaderSx_Click);
			
			// The date heading colour comes from configuration and replaces the designer's grey.
			lblDate.HexForeColor = Configuration.GetValue(SectionDef.COLORI, ParamDef.LIGHT_RED);
			
            this.shifts = shifts;
            this.shiftDay = shiftDay;
        }
        #endregion

        #region Gestione Finestra
        ///<summary>
        ///Traduzioni tutti i testi della finestra, nella lingua corrente
        ///</summary>
        public override  void Translate()
        {
            base.Translate();
            // The second argument is the text used when no localized string is found for the key.
            lblWindowTitle.Text = this.GetApplicationStringLocalized("myShiftsDetail", "My shifts detail");
        }
        #endregion
        #region HEADER CONTROL EVENTS

        /// <summary>
        /// Header - Pulsante destro
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            this.RequestNewHRAppWindow(typeof(HUTMyShiftsUI), this._language, this.shifts);
        }

        /// <summary>
        /// Header - Pulsante sinistro: torna al menu
        /// </summary>       
        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            this.RequestNewMainMenuWindow();
        }
        #endregion
		
		#region Gestione dati
        /// <inheritdoc/>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then the content is filled.
            base.OnLoad(e);
            
            // INTESTAZIONE: data
            this.lblDate.Text = Localize.GetLocalizedDateTime(Convert.ToDateTime(shiftDay.Date), DateTimeFormat.FullDayTextWithNames);
            
            // conntrollo che ci siano dati
            if (shiftDay.Employees.Count > 0)
            {
                // dovrei averne solo 1
                List<Interfaces.HUT.Classes.ShiftActivity> activities = shiftDay.Employees[0].Activities;
                // controllo se ci sono dati
                if (activities.Count > 0)
                {
                    // valorizzo la lista di booking
                    string timeShiftActivity = string.Empty;
					
                    // One entry per event, not per activity: an activity with three events gives
                    // three rows, and one with no events gives none. Each row repeats the
                    // activity's time range and description so the list can group them.
                    List<ShiftActivityEvent> sorgente = new List<ShiftActivityEvent>();
                    foreach (Interfaces.HUT.Classes.ShiftActivity a in activities)
                    {
                        // se gli orari non sono entrambi 00:00 scrivo l'intervallo, altrimenti lascio vuoto
                        timeShiftActivity = (a.TimeStart != "00:00" || a.TimeEnd != "00:00") ? (a.TimeStart + " - " + a.TimeEnd).Trim() : string.Empty;
                        
                        // per ogni evento creo un oggetto da aggiungere
                        foreach (ShiftEvent e2 in a.Events)
                        {
                            // The range is recomputed for each activity, so "08:00" and "12:00"
                            // give "08:00 - 12:00", while "00:00" and "00:00" give an empty range.
                            sorgente.Add(new ShiftActivityEvent(timeShiftActivity, a.Description, e2));
                        }
                    }
                    
                    // carico lo scrollable
                    shiftDetailsScrollableList.GroupByField = "TimeShiftActivityDescription";
                    // Group headers are built from a format with two placeholders separated by two
                    // spaces.
                    shiftDetailsScrollableList.DefaultGroupFieldFormat = "{0}  {1}";
                    // Rows are ordered by the same key used for grouping before they become the
                    // array passed to the list.
                    shiftDetailsScrollableList.LoadData(typeof(HUTMyShiftDetailsItem), sorgente.OrderBy(ord => ord.TimeShiftActivityDescription).ToArray());
                }
            }
        }
        /// <inheritdoc/>
        public override bool ProcessData()
        {
            // lo gestisco a mano perché in quanto già caricato dalla pagina precedente
            return true;
        }
        #endregion
    }
}
