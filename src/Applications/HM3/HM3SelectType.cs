/*
 * Shows a window that lists the meal dishes for the transaction's chosen canteen, time and menu,
 * with a running total price and Confirm and Reset buttons. The constructor fills the info label
 * from the transaction's current choices and shows the price labels only when prices are enabled
 * in the configuration. ProcessData_ reloads the list from the transaction, grouped by type code
 * outside quick mode, then refreshes the total and the two buttons. In normal mode a click passes
 * the chosen type to the transaction. In quick mode a click selects the dish at once and redraws
 * the list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.HM3.Classes;
using System.Drawing;
using ZTUtilities;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using System.Text;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.HM3
{
	/// <summary>
	/// Keeps no selection state of its own: choices, totals and whether Confirm or Reset is allowed
	/// are all read from or written to the inherited _transaction.
	/// </summary>
	public class HM3SelectType: HM3AppWindow
	{
		#region Variables

		private IContainer components;
		private ZTScrollableList typesScrollableList;
		private ZTControlText lblInfo;
		private ZTControlText btnConfirm;
        private ZTControlText lblTotalPrice;
        private ZTControlText btnReset;
        private ZTControlText lblTotalPriceValue;
        private ZTControlText lblCurrTotalPrice;

		#endregion
		
		#region Constructors & Destructors

		/// <summary>
		/// Builds the controls only, without the configured colours, price visibility and info text
		/// set by the other constructor.
		/// </summary>
		public HM3SelectType()
		{
			InitializeComponent();
		}
		
		public HM3SelectType(
			string language, 
			HRUser user, 
			HRAppData appData,
			HM3Transaction transaction) : base(
				language,
				user,
				appData,
				transaction)
		{
			// Must come first, because the label fields are null until InitializeComponent creates
			// them.
			InitializeComponent();

            // The price value and the currency caption take the configured focus colour, while
            // lblTotalPrice keeps its designer colour.
            this.lblCurrTotalPrice.HexForeColor = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.HM3GUI, ZTConfiguration.ParamDef.FocusTextHexColor);
            this.lblTotalPriceValue.HexForeColor = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.HM3GUI, ZTConfiguration.ParamDef.FocusTextHexColor);

            // Only the three price labels follow ShowPrices; Confirm and Reset visibility is set
            // later in ProcessData_.
            this.lblTotalPrice.Visible = _transaction.Conf.ShowPrices;
            this.lblTotalPriceValue.Visible = _transaction.Conf.ShowPrices;
            this.lblCurrTotalPrice.Visible = _transaction.Conf.ShowPrices;

            // Builds three lines: the canteen description, then the filter's time without seconds,
            // " - " and its short date, then the menu description, or an empty line when no menu
            // is selected.
            this.lblInfo.Text = new StringBuilder().Append(_transaction.SelectedCanteen.Description).
                                                Append("\n").
                                                Append(CommonUtilities.Localization.Localize.GetLocalizedDateTime(_transaction.SelectedDateTimeMenuFilter, CommonUtilities.Localization.DateTimeFormat.time_noseconds)).
                                                Append(" - ").
                                                Append(CommonUtilities.Localization.Localize.GetLocalizedDateTime(_transaction.SelectedDateTimeMenuFilter, CommonUtilities.Localization.DateTimeFormat.shortdate)).
                                                Append("\n").
                                                Append(_transaction.SelectedMenu != null ? _transaction.SelectedMenu.Desc : string.Empty).
                                                ToString();
            this.lblCurrTotalPrice.Text = _transaction.Conf.CurrencyCaption;

		}
       
		#endregion
		
		#region Overrriden methods

        public override void Translate()
        {
            base.Translate();
            // The second argument is the text used when no localized string exists for the key.
            this.lblTotalPrice.Text = GetApplicationStringLocalized("totalPrice", "Total price");
            this.btnConfirm.Text = GetApplicationStringLocalized("btnConfirm", "Confirm");
            this.btnReset.Text = GetApplicationStringLocalized("btnReset", "Reset");
        }

        #endregion

        #region Auxiliares
        private void ProcessData_()
        {
            List<HM3MealDishItem> mealDishes = _transaction.MealDishesList(_transaction.QuickMode);

            // Clearing first means a null dish list leaves an empty list on screen instead of
            // stale rows.
            typesScrollableList.ClearData();

            if (mealDishes != null)
            {
                if (!_transaction.QuickMode)
                { 
                    typesScrollableList.GroupByField = "TypeCode";
                }
                typesScrollableList.LoadData(typeof(HM3SelectTypeItem), typeof(HM3SelectTypeGroupItem), mealDishes.ToArray());
            }

            // The total and the button visibility are refreshed even when the dish list is null.
            this.lblTotalPriceValue.Text = HM3Dish.DisplayPrice(_transaction.TotalPrice);
            this.btnConfirm.Visible = _transaction.CanConfirm();
            this.btnReset.Visible = _transaction.CanReset();
        }
        #endregion

        #region Events
        public override bool ProcessData()
        {
            // The finally block makes StopWait run even if loading throws; true is returned only
            // when ProcessData_ finishes without an exception.
            StartWait(false);
            try
            {
                ProcessData_();
                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _transaction.ConfirmReservation(this, false);

            // Goes back to a new main menu window only when the transaction reports that an
            // unattended reservation was confirmed.
            if (_transaction.UnattendedReservationWasConfirmed)
            {
                _transaction.RequestNewMainMenuWindow(this);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            _transaction.ResetDishes(this);
        }

        private void typesScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            // Runs before the checks, so any tap on the list extends the inactivity timeout, even
            // one on a null or non-dish entry.
            RefreshTimeout();
            if (e.DataObject == null) return;
            if (!(e.DataObject is HM3MealDishItem)) return;
            HM3MealDishItem item = (HM3MealDishItem)e.DataObject;

            if (!_transaction.QuickMode)
            { 
                _transaction.SelectType(this, item.type);
            }
            else
            {
                _transaction.SelectDish_(item.dish);
                // Redraws at once so the new total and the Confirm and Reset buttons reflect the
                // dish just picked.
                ProcessData_();
            }
        }

        private void typesScrollableList_GroupClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            // Unlike an item click, a group click does not refresh the timeout, and it does
            // nothing in quick mode.
            if (e.DataObject == null) return;
            if (!(e.DataObject is HM3MealDishItem)) return;
            HM3MealDishItem item = (HM3MealDishItem)e.DataObject;

            if (!_transaction.QuickMode)
            {
                _transaction.SelectType(this, item.type);
            }
        }
        #endregion

        #region Code generated by the Windows Form Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.typesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.lblInfo = new ZTGraphicLib.Controls.ZTControlText();
            this.btnConfirm = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTotalPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.btnReset = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTotalPriceValue = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCurrTotalPrice = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerCtrl
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleright;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.extravalue;
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // typesScrollableList
            // 
            this.typesScrollableList.AllowScrolling = false;
            this.typesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.typesScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.typesScrollableList.ColumnLabels = null;
            this.typesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleright;
            this.typesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.none;
            this.typesScrollableList.DefaultGroupFieldFormat = null;
            this.typesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.typesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.typesScrollableList.GroupByField = "";
            this.typesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.small;
            this.typesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Bold;
            this.typesScrollableList.HeaderHexForeColor = null;
            this.typesScrollableList.HexBackColor = "#C0-C0-C0";
            this.typesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.typesScrollableList.Location = new System.Drawing.Point(32, 237);
            this.typesScrollableList.Name = "typesScrollableList";
            this.typesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.typesScrollableList.ShowHeader = false;
            this.typesScrollableList.Size = new System.Drawing.Size(417, 408);
            this.typesScrollableList.TabIndex = 9;
            this.typesScrollableList.Transparent = true;
            this.typesScrollableList.GroupClicked += new ZTGraphicLib.Controls.ZTScrollableList.GroupClickEventHandler(this.typesScrollableList_GroupClicked);
            this.typesScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.typesScrollableList_ItemClicked);
            // 
            // lblInfo
            // 
            this.lblInfo.AllowScrolling = false;
            this.lblInfo.AutosizeHeightToText = false;
            this.lblInfo.AutoSizeToImage = false;
            this.lblInfo.AutosizeWidthToText = false;
            this.lblInfo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblInfo.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblInfo.HexBackColor = "#C0-C0-C0";
            this.lblInfo.HexBorderColor = "#A0-A0-A0";
            this.lblInfo.HexDisabledColor = "#A9-A9-A9";
            this.lblInfo.HexForeColor = "#54-54-54";
            this.lblInfo.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblInfo.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.lblInfo.ImageFromPathFile = "";
            this.lblInfo.ImageNullColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(139, 155);
            this.lblInfo.Multiline = true;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(207, 68);
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = null;
            this.lblInfo.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.topleft;
            this.lblInfo.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.lblInfo.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.lblInfo.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblInfo.TextImageSeparator = 0;
            this.lblInfo.Transparent = true;
            this.lblInfo.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            // 
            // btnConfirm
            // 
            this.btnConfirm.AllowScrolling = false;
            this.btnConfirm.AutosizeHeightToText = false;
            this.btnConfirm.AutoSizeToImage = false;
            this.btnConfirm.AutosizeWidthToText = false;
            this.btnConfirm.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnConfirm.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnConfirm.HexBackColor = "#60-A9-17";
            this.btnConfirm.HexBorderColor = "#A0-A0-A0";
            this.btnConfirm.HexDisabledColor = "#A9-A9-A9";
            this.btnConfirm.HexForeColor = "#FF-FF-FF";
            this.btnConfirm.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnConfirm.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.btnConfirm.ImageFromPathFile = "";
            this.btnConfirm.ImageNullColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(32, 725);
            this.btnConfirm.Multiline = false;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(229, 72);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "ztButton1";
            this.btnConfirm.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middlecenter;
            this.btnConfirm.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.btnConfirm.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.btnConfirm.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnConfirm.TextImageSeparator = 0;
            this.btnConfirm.Transparent = false;
            this.btnConfirm.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.AllowScrolling = false;
            this.lblTotalPrice.AutosizeHeightToText = false;
            this.lblTotalPrice.AutoSizeToImage = false;
            this.lblTotalPrice.AutosizeWidthToText = false;
            this.lblTotalPrice.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTotalPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblTotalPrice.HexBackColor = "#C0-C0-C0";
            this.lblTotalPrice.HexBorderColor = "#A0-A0-A0";
            this.lblTotalPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblTotalPrice.HexForeColor = "#69-69-69";
            this.lblTotalPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTotalPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleright;
            this.lblTotalPrice.ImageFromPathFile = "";
            this.lblTotalPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblTotalPrice.Location = new System.Drawing.Point(32, 651);
            this.lblTotalPrice.Multiline = false;
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(115, 65);
            this.lblTotalPrice.TabIndex = 11;
            this.lblTotalPrice.Text = "ztControlText1";
            this.lblTotalPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.lblTotalPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.lblTotalPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.lblTotalPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTotalPrice.TextImageSeparator = 0;
            this.lblTotalPrice.Transparent = true;
            this.lblTotalPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            // 
            // btnReset
            // 
            this.btnReset.AllowScrolling = false;
            this.btnReset.AutosizeHeightToText = false;
            this.btnReset.AutoSizeToImage = false;
            this.btnReset.AutosizeWidthToText = false;
            this.btnReset.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnReset.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnReset.HexBackColor = "#D7-D7-D7";
            this.btnReset.HexBorderColor = "#A0-A0-A0";
            this.btnReset.HexDisabledColor = "#A9-A9-A9";
            this.btnReset.HexForeColor = "#54-54-54";
            this.btnReset.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnReset.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.btnReset.ImageFromPathFile = "";
            this.btnReset.ImageNullColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(274, 725);
            this.btnReset.Multiline = false;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(175, 72);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "ztButton1";
            this.btnReset.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middlecenter;
            this.btnReset.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.btnReset.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.btnReset.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnReset.TextImageSeparator = 0;
            this.btnReset.Transparent = false;
            this.btnReset.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblTotalPriceValue
            // 
            this.lblTotalPriceValue.AllowScrolling = false;
            this.lblTotalPriceValue.AutosizeHeightToText = false;
            this.lblTotalPriceValue.AutoSizeToImage = false;
            this.lblTotalPriceValue.AutosizeWidthToText = false;
            this.lblTotalPriceValue.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTotalPriceValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblTotalPriceValue.HexBackColor = "#C0-C0-C0";
            this.lblTotalPriceValue.HexBorderColor = "#A0-A0-A0";
            this.lblTotalPriceValue.HexDisabledColor = "#A9-A9-A9";
            this.lblTotalPriceValue.HexForeColor = "#69-69-69";
            this.lblTotalPriceValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTotalPriceValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.lblTotalPriceValue.ImageFromPathFile = "";
            this.lblTotalPriceValue.ImageNullColor = System.Drawing.Color.White;
            this.lblTotalPriceValue.Location = new System.Drawing.Point(176, 651);
            this.lblTotalPriceValue.Multiline = false;
            this.lblTotalPriceValue.Name = "lblTotalPriceValue";
            this.lblTotalPriceValue.Size = new System.Drawing.Size(115, 65);
            this.lblTotalPriceValue.TabIndex = 14;
            this.lblTotalPriceValue.Text = "ztControlText1";
            this.lblTotalPriceValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleright;
            this.lblTotalPriceValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.lblTotalPriceValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.lblTotalPriceValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTotalPriceValue.TextImageSeparator = 0;
            this.lblTotalPriceValue.Transparent = true;
            this.lblTotalPriceValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            // 
            // lblCurrTotalPrice
            // 
            this.lblCurrTotalPrice.AllowScrolling = false;
            this.lblCurrTotalPrice.AutosizeHeightToText = false;
            this.lblCurrTotalPrice.AutoSizeToImage = false;
            this.lblCurrTotalPrice.AutosizeWidthToText = false;
            this.lblCurrTotalPrice.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCurrTotalPrice.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCurrTotalPrice.HexBackColor = "#C0-C0-C0";
            this.lblCurrTotalPrice.HexBorderColor = "#A0-A0-A0";
            this.lblCurrTotalPrice.HexDisabledColor = "#A9-A9-A9";
            this.lblCurrTotalPrice.HexForeColor = "#69-69-69";
            this.lblCurrTotalPrice.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCurrTotalPrice.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleleft;
            this.lblCurrTotalPrice.ImageFromPathFile = "";
            this.lblCurrTotalPrice.ImageNullColor = System.Drawing.Color.White;
            this.lblCurrTotalPrice.Location = new System.Drawing.Point(334, 651);
            this.lblCurrTotalPrice.Multiline = false;
            this.lblCurrTotalPrice.Name = "lblCurrTotalPrice";
            this.lblCurrTotalPrice.Size = new System.Drawing.Size(115, 65);
            this.lblCurrTotalPrice.TabIndex = 15;
            this.lblCurrTotalPrice.Text = "ztControlText2";
            this.lblCurrTotalPrice.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.middleright;
            this.lblCurrTotalPrice.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.large;
            this.lblCurrTotalPrice.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_Regular;
            this.lblCurrTotalPrice.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCurrTotalPrice.TextImageSeparator = 0;
            this.lblCurrTotalPrice.Transparent = true;
            this.lblCurrTotalPrice.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            // 
            // HM3SelectType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblCurrTotalPrice);
            this.Controls.Add(this.lblTotalPriceValue);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTotalPrice);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.typesScrollableList);
            this.Name = "HM3SelectType";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.typesScrollableList, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.lblTotalPrice, 0);
            this.Controls.SetChildIndex(this.btnConfirm, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.lblTotalPriceValue, 0);
            this.Controls.SetChildIndex(this.lblCurrTotalPrice, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
