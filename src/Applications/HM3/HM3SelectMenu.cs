/*
 * Shows the menus for the canteen and date held in the shared HM3 transaction, and hands the
 * user's choices back to that transaction. ProcessData fills the title, the date label and the
 * list from the transaction, and shows each of the three buttons only when the transaction allows
 * that action. Translate sets the button captions. A click on a list row or on a button calls the
 * matching transaction method with this window, so the next step is left to the transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CommonUtilities;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HM3.Classes;


namespace IxmeTia.Applications.HM3
{
    public class HM3SelectMenu : HM3AppWindow
    {
        private System.ComponentModel.IContainer components = null;
        private ZTControlText lblDate;
        private ZTScrollableList menuScrollableList;
        private ZTControlText btnOtherCanteen;
        private ZTControlText btnOtherDate;
        private ZTControlText btnDeleteReservation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) brings its control to the front, so the later calls stack above
        /// the earlier ones and btnDeleteReservation ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDate = new ZTControlText();
            this.menuScrollableList = new ZTScrollableList();
            this.btnOtherCanteen = new ZTControlText();
            this.btnOtherDate = new ZTControlText();
            this.btnDeleteReservation = new ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = FontDimension.ExtraLarge;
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
            this.lblDate.BorderThickness = new int[4];
            this.lblDate.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#A9-A9-A9";
            this.lblDate.HexForeColor = "#54-54-54";
            this.lblDate.Image = ZTStoredImage.None;
            this.lblDate.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(80, 151);
            this.lblDate.Multiline = false;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(207, 68);
            this.lblDate.TabIndex = 7;
            this.lblDate.Text = null;
            this.lblDate.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = FontDimension.Medium;
            this.lblDate.TextFontName = ZTControlText.FontName.Arial;
            this.lblDate.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTControlText.TextWrapMode.None;
            // 
            // menuScrollableList
            // 
            this.menuScrollableList.AllowScrolling = false;
            this.menuScrollableList.BackgroundImage = ZTStoredImage.None;
            this.menuScrollableList.BorderThickness = new int[4];
            this.menuScrollableList.ColumnLabels = null;
            this.menuScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.MiddleRight;
            this.menuScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.None;
            this.menuScrollableList.DefaultGroupFieldFormat = null;
            this.menuScrollableList.DefaultGroupFontDimension = FontDimension.Large;
            this.menuScrollableList.DefaultGroupFontName = ZTControlText.FontName.Arial;
            this.menuScrollableList.GroupByField = "";
            this.menuScrollableList.HeaderFontDimension = FontDimension.Default;
            this.menuScrollableList.HeaderFontName = ZTControlText.FontName.Default;
            this.menuScrollableList.HeaderHexForeColor = null;
            this.menuScrollableList.HexBackColor = "#C0-C0-C0";
            this.menuScrollableList.HexBorderColor = "#A0-A0-A0";
            this.menuScrollableList.Location = new System.Drawing.Point(36, 250);
            this.menuScrollableList.Name = "menuScrollableList";
            this.menuScrollableList.ScrollMode = ZTScrollableList.ScrollType.Paged;
            this.menuScrollableList.ShowHeader = false;
            this.menuScrollableList.Size = new System.Drawing.Size(402, 352);
            this.menuScrollableList.TabIndex = 8;
            this.menuScrollableList.Transparent = true;
            this.menuScrollableList.ItemClicked += new ZTScrollableList.ItemClickEventHandler(this.menuScrollableList_ItemClicked);
            // 
            // btnOtherCanteen
            // 
            this.btnOtherCanteen.AllowScrolling = false;
            this.btnOtherCanteen.AutosizeHeightToText = false;
            this.btnOtherCanteen.AutoSizeToImage = false;
            this.btnOtherCanteen.AutosizeWidthToText = false;
            this.btnOtherCanteen.BorderThickness = new int[4];
            this.btnOtherCanteen.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.btnOtherCanteen.HexBackColor = "#D7-D7-D7";
            this.btnOtherCanteen.HexBorderColor = "#A0-A0-A0";
            this.btnOtherCanteen.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherCanteen.HexForeColor = "#54-54-54";
            this.btnOtherCanteen.Image = ZTStoredImage.None;
            this.btnOtherCanteen.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherCanteen.ImageFromPathFile = "";
            this.btnOtherCanteen.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherCanteen.Location = new System.Drawing.Point(239, 700);
            this.btnOtherCanteen.Multiline = false;
            this.btnOtherCanteen.Name = "btnOtherCanteen";
            this.btnOtherCanteen.Size = new System.Drawing.Size(205, 72);
            this.btnOtherCanteen.TabIndex = 10;
            this.btnOtherCanteen.Text = "ztButton1";
            this.btnOtherCanteen.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherCanteen.TextDimension = FontDimension.Large;
            this.btnOtherCanteen.TextFontName = ZTControlText.FontName.Arial;
            this.btnOtherCanteen.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherCanteen.TextImageSeparator = 0;
            this.btnOtherCanteen.Transparent = false;
            this.btnOtherCanteen.WrapMode = ZTControlText.TextWrapMode.None;
            this.btnOtherCanteen.Click += new System.EventHandler(this.btnOtherCanteen_Click);
            // 
            // btnOtherDate
            // 
            this.btnOtherDate.AllowScrolling = false;
            this.btnOtherDate.AutosizeHeightToText = false;
            this.btnOtherDate.AutoSizeToImage = false;
            this.btnOtherDate.AutosizeWidthToText = false;
            this.btnOtherDate.BorderThickness = new int[4];
            this.btnOtherDate.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.btnOtherDate.HexBackColor = "#D7-D7-D7";
            this.btnOtherDate.HexBorderColor = "#A0-A0-A0";
            this.btnOtherDate.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherDate.HexForeColor = "#54-54-54";
            this.btnOtherDate.Image = ZTStoredImage.None;
            this.btnOtherDate.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherDate.ImageFromPathFile = "";
            this.btnOtherDate.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherDate.Location = new System.Drawing.Point(27, 700);
            this.btnOtherDate.Multiline = false;
            this.btnOtherDate.Name = "btnOtherDate";
            this.btnOtherDate.Size = new System.Drawing.Size(205, 72);
            this.btnOtherDate.TabIndex = 9;
            this.btnOtherDate.Text = "ztButton1";
            this.btnOtherDate.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherDate.TextDimension = FontDimension.Large;
            this.btnOtherDate.TextFontName = ZTControlText.FontName.Arial;
            this.btnOtherDate.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherDate.TextImageSeparator = 0;
            this.btnOtherDate.Transparent = false;
            this.btnOtherDate.WrapMode = ZTControlText.TextWrapMode.None;
            this.btnOtherDate.Click += new System.EventHandler(this.btnOtherDate_Click);
            // 
            // btnDeleteReservation
            // 
            this.btnDeleteReservation.AllowScrolling = false;
            this.btnDeleteReservation.AutosizeHeightToText = false;
            this.btnDeleteReservation.AutoSizeToImage = false;
            this.btnDeleteReservation.AutosizeWidthToText = false;
            this.btnDeleteReservation.BorderThickness = new int[4];
            this.btnDeleteReservation.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.btnDeleteReservation.HexBackColor = "#E5-14-00";
            this.btnDeleteReservation.HexBorderColor = "#A0-A0-A0";
            this.btnDeleteReservation.HexDisabledColor = "#A9-A9-A9";
            this.btnDeleteReservation.HexForeColor = "#FF-FF-FF";
            this.btnDeleteReservation.Image = ZTStoredImage.None;
            this.btnDeleteReservation.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnDeleteReservation.ImageFromPathFile = "";
            this.btnDeleteReservation.ImageNullColor = System.Drawing.Color.White;
            this.btnDeleteReservation.Location = new System.Drawing.Point(70, 618);
            this.btnDeleteReservation.Multiline = false;
            this.btnDeleteReservation.Name = "btnDeleteReservation";
            this.btnDeleteReservation.Size = new System.Drawing.Size(340, 70);
            this.btnDeleteReservation.TabIndex = 11;
            this.btnDeleteReservation.Text = "delete";
            this.btnDeleteReservation.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnDeleteReservation.TextDimension = FontDimension.Large;
            this.btnDeleteReservation.TextFontName = ZTControlText.FontName.Arial;
            this.btnDeleteReservation.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnDeleteReservation.TextImageSeparator = 0;
            this.btnDeleteReservation.Transparent = false;
            this.btnDeleteReservation.WrapMode = ZTControlText.TextWrapMode.None;
            this.btnDeleteReservation.Click += new System.EventHandler(this.btnDeleteReservation_Click);
            // 
            // HM3SelectMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnDeleteReservation);
            this.Controls.Add(this.btnOtherCanteen);
            this.Controls.Add(this.btnOtherDate);
            this.Controls.Add(this.menuScrollableList);
            this.Controls.Add(this.lblDate);
            this.Name = "HM3SelectMenu";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.menuScrollableList, 0);
            this.Controls.SetChildIndex(this.btnOtherDate, 0);
            this.Controls.SetChildIndex(this.btnOtherCanteen, 0);
            this.Controls.SetChildIndex(this.btnDeleteReservation, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public HM3SelectMenu()
            : base()
        {
            InitializeComponent();
        }

        public HM3SelectMenu(string language, HRUser user, HRAppData appData, IxmeTia.Interfaces.HM3.Classes.HM3Transaction transaction)
            : base(language, user, appData, transaction)
        {
            InitializeComponent();
        }

        public override void Translate()
        {
            base.Translate();

            this.btnDeleteReservation.Text = this.GetApplicationStringLocalized("btnDeleteReservation", "Delete reservation");
            this.btnOtherDate.Text = this.GetApplicationStringLocalized("btnOtherDate", "Other date");
            this.btnOtherCanteen.Text = this.GetApplicationStringLocalized("btnOtherCanteen", "Other canteen");
        }

        public override bool ProcessData()
        {
            // StartWait is paired with StopWait in the finally block, so the wait state ends even
            // if a transaction call throws.
            this.StartWait(false);

            try
            {
                this.lblWindowTitle.Text = this._transaction.SelectedCanteen.Description;
                // Builds the label as the long date, then " - ", then the day of the week, both
                // taken from SelectedDateTimeMenuFilter.
                this.lblDate.Text = Localize.GetLocalizedDateTime(this._transaction.SelectedDateTimeMenuFilter, CommonUtilities.Localization.DateTimeFormat.LongDate) + " - " + Localize.GetLocalizedDateTime(this._transaction.SelectedDateTimeMenuFilter, CommonUtilities.Localization.DateTimeFormat.DayOfWeek);

                this.btnDeleteReservation.Visible = this._transaction.CanDeleteReservation();

                this.btnOtherDate.Visible = this._transaction.CanSelectNextDates();

                this.btnOtherCanteen.Visible = this._transaction.CanSelectCanteen();


                // The list is cleared first, so a null MenusList leaves it empty instead of still
                // showing rows from an earlier call.
                this.menuScrollableList.ClearData();

                if (this._transaction.MenusList != null)
                {
                    // Each menu is shown as a row through the HM3SelectMenuItem type.
                    this.menuScrollableList.LoadData(typeof(HM3SelectMenuItem), this._transaction.MenusList.ToArray());
                }

                return true;
            }
            finally
            {
                this.StopWait();
            }
        }

        private void menuScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            // Clicks that carry no data object, or one that is not an HM3Menu, are ignored.
            if (!(e.DataObject != null))
            {
                return;
            }

            if (!(e.DataObject is HM3Menu))
            {
                return;
            }

            HM3Menu hm3Menu = (HM3Menu)e.DataObject;
            this._transaction.SelectMenu(this, hm3Menu);
        }

        private void btnOtherCanteen_Click(object sender, EventArgs e)
        {
            this._transaction.GoToCanteenSelection(this);
        }

        private void btnOtherDate_Click(object sender, EventArgs e)
        {
            this._transaction.GoToNextDatesSelection(this);
        }

        private void btnDeleteReservation_Click(object sender, EventArgs e)
        {
            // The reservation to delete is the transaction's own reservedMenu, not anything picked
            // in the list.
            this._transaction.DeleteReservation(this, this._transaction.reservedMenu);
        }
    }
}
