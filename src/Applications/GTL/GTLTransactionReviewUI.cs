/*
 * Shows a GTL transaction for review and confirmation. The title is the operation description,
 * plus the count of combined elements when the transaction is combined. Below it are the
 * completed-steps list and the worked and discarded quantities of the current combined element.
 * The constructor stores the transaction and its flags, and ProcessData draws the screen through
 * ReloadData. Previous and Next move through the combined elements and redraw. The other buttons
 * pass the same transaction object on to the step, quantity or start window, or return to the main
 * menu. Review mode hides every editing button and shows the confirmation timestamp instead.
 */
using CommonUtilities.Localization;
using System;
using System.Windows.Forms;
using IxmeTia.Applications.GTL;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace IxmeTia.Applications.GTL
{
    public class GTLTransactionReviewUI : HRAppWindow
    {
        /// <summary>
        /// Shared with every window this one opens, so changes made there are seen here when the
        /// screen is rebuilt.
        /// </summary>
        private GTLTransaction transaction;
        List<GTLCompletedStep> completedSteps;
        private bool reviewMode;
        /// <summary>
        /// Copied once in the constructor; the title and the "G" check use this copy, while the Add
        /// and back-button rules read transaction.Type directly.
        /// </summary>
        private string transactionType;
        private bool isFromTandA;

        private System.ComponentModel.IContainer components = null;
        private ZTControlText buttonConfirm;
        private ZTScrollableList transactionsScrollableList;
        private ZTControlText workedQuantity;
        private ZTControlText lblWorkedQuantity;
        private ZTControlText discardedQuantity;
        private ZTControlText lblDiscardedQuantity;
        private ZTUserControlBase mainPanel;
        private ZTUserControlBase workedQuantityPanel;
        private ZTUserControlBase discardedQuantityPanel;
        private ZTControlText lblSubTitle;
        private ZTControlText buttonPrevious;
        private ZTControlText buttonNext;
        private ZTControlText buttonAdd;
        private ZTControlText buttonModify;

        /// <summary>
        /// Only builds the controls; no transaction is set, so ProcessData cannot be used on an
        /// instance made this way.
        /// </summary>
        public GTLTransactionReviewUI() : base()
        {
            InitializeComponent();
        }

        public GTLTransactionReviewUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction) :
            this (language, user, appData, transaction, false)
        {
        }

        /// <summary>
        /// Always opens in edit mode, because reviewMode is passed as false.
        /// </summary>
        public GTLTransactionReviewUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction, bool isFromTandA) :
            this(language, user, appData, transaction, false, isFromTandA)
        {
        }

        public GTLTransactionReviewUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction, bool reviewMode, bool isFromTandA) :
            base(language, user, appData)
        {
            InitializeComponent();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconArrowLeft; 
            btnHeaderSx.Click += btnHeaderSx_Click;

            lblWorkedQuantity.HexForeColor = Configuration.GetValue(SectionDef.GTLOptions, ParamDef.gtlOptions_HtmlColor);
            lblDiscardedQuantity.HexForeColor = Configuration.GetValue(SectionDef.GTLOptions, ParamDef.gtlOptions_HtmlColor);
            // The configured timeout is in seconds and is stored in milliseconds, so 30 becomes
            // 30000.
            _timeout = Configuration.GetValueAsInt(SectionDef.GTLPart, ParamDef.gtl_TimeoutInSeconds) * 1000;

            this.transaction = transaction;
            this.reviewMode = reviewMode;
            this.isFromTandA = isFromTandA;

            transactionType = this.transaction.Type;
        }

        /// <summary>
        /// StopWait runs in the finally block, so the wait indicator closes even if ReloadData
        /// throws; the method returns true whenever it finishes.
        /// </summary>
        public override bool ProcessData()
        {
            try
            {
                StartWait(false);
                ReloadData();

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// Rebuilds every caption and visibility from the transaction's current state, which is why
        /// each navigation button calls it again. With 3 combined elements the title reads
        /// "description - 3 Combined".
        /// </summary>
        private void ReloadData()
        {
            // Header: Titoli
            lblWindowTitle.Text = GetSelectedOperationDescription(transactionType) +
                (transaction.Combined ? " - " + transaction.CombinedArray.Count + " " + GetApplicationStringLocalized("combined", "Combined") : string.Empty);
            // The timestamp text is set in both modes but is shown only in review mode.
            lblSubTitle.Visible = reviewMode;
            lblSubTitle.Text = Localize.GetLocalizedDateTime(transaction.ConfirmationTimeStamp, DateTimeFormat.ShortDate) + " " + Localize.GetLocalizedDateTime(transaction.ConfirmationTimeStamp, DateTimeFormat.ShortTime);

            if (transactionType == "G")
            {
                transactionsScrollableList.Visible = false;
            }
            else
            {
                completedSteps = transaction.CompletedSteps;
                // When the step list is null, the scrollable list is still shown but is not
                // reloaded, so it keeps whatever it held before.
                if (completedSteps != null)
                {
                    transactionsScrollableList.LoadData(typeof(GTLTransactionReviewItem), completedSteps.ToArray());
                }

                transactionsScrollableList.Visible = true;
            }

            // A quantity row appears when quantities are enabled and its option is on, or whenever
            // its value is above zero, whatever the options say.
            bool visibleWorkedQuantity = (transaction.EnableQuantities && Configuration.GetValueAsBool(SectionDef.GTLPart, ParamDef.gtlOptions_ShowOkQuantity)) || transaction.CurrentCombinedElement.QtWorked > 0;
            bool visibleDiscardedQuantity = (transaction.EnableQuantities && Configuration.GetValueAsBool(SectionDef.GTLPart, ParamDef.gtlOptions_ShowScrapQuantity)) || transaction.CurrentCombinedElement.QtDiscarded > 0;
            lblWorkedQuantity.Visible = visibleWorkedQuantity;
            workedQuantity.Visible = visibleWorkedQuantity;
            lblDiscardedQuantity.Visible = visibleDiscardedQuantity;
            discardedQuantity.Visible = visibleDiscardedQuantity;
            // The invariant format drops trailing zeros and keeps at most two decimals: 3 gives
            // "3", 12.50 gives "12.5" and 1.234 gives "1.23".
            workedQuantity.Text = string.Format(CultureInfo.InvariantCulture, "{0:###0.##}", transaction.CurrentCombinedElement.QtWorked);
            discardedQuantity.Text = string.Format(CultureInfo.InvariantCulture, "{0:###0.##}", transaction.CurrentCombinedElement.QtDiscarded);

            buttonModify.Visible = !reviewMode && transaction.EnableQuantities;
            buttonPrevious.Visible = transaction.HasPreviousCombined;
            buttonNext.Visible = transaction.HasNextCombined;
            // && binds tighter than ||, so workOfflineEnd matters only for type "F".
            buttonAdd.Visible = !reviewMode && transaction.EnableCombined && (transaction.Type == "I" || transaction.Type == "F" && transaction.workOfflineEnd);
            buttonConfirm.Visible = !reviewMode;
        }

        public override void Translate()
        {
            base.Translate();
            lblWorkedQuantity.Text = GetApplicationStringLocalized("workedQuantity", "Worked quantity");
            lblDiscardedQuantity.Text = GetApplicationStringLocalized("discardedQuantity", "Discarded quantity");
            buttonConfirm.Text = GetApplicationStringLocalized("buttonConfirmGTLTransaction", "Confirm");
            buttonModify.Text = GetApplicationStringLocalized("buttonModifyQuantity", "Modify");
        }

        private string GetSelectedOperationDescription(string _transactionType)
        {
            // Doubling single quotes keeps the code inside the SQL literal, and a null code
            // becomes an empty string. When several rows match, the first one is used.
            List<GTLAllowedOperation> operations = GTLAllowedOperationDbWrapper.GetAllBy("CODOPERATION = '" + (_transactionType ?? string.Empty).Replace("'", "''") + "'");
            if (operations.Count == 0)
                return "[" + _transactionType + "]";

            return operations[0].OperationDescription;
        }

        /// <summary>
        /// Goes back one step when editing type "I", or type "F" with workOfflineEnd, and
        /// PreviousStep returns true. Otherwise it opens the main menu or the start window.
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            if (!reviewMode && (transaction.Type == "I" || (transaction.Type == "F" && transaction.workOfflineEnd)) && transaction.PreviousStep())
            {
                RequestNewHRAppWindow(typeof(GTLTransactionStepUI), _language, transaction, isFromTandA);
                return;
            }

            // Reads as (reviewMode && option) || isFromTandA, so opening from T&A always returns
            // to the menu.
            if (reviewMode && Configuration.GetValueAsBool(SectionDef.GTLPart, ParamDef.gtlOptions_ReturnToMenuIfModeIsManual) || isFromTandA)
            {
                RequestNewMainMenuWindow();
                return;
            }

            RequestNewHRAppWindow(typeof(GTLTransactionStartUI), _language, transaction);
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        /// <summary>
        /// The wait indicator closes in the finally block even when the user aborts.
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            StartWait(false);

            try
            {
                // Conferma della transazione
                ZTWBSResponse<HRJsonObject> syncResult = transaction.ConfirmTransaction(appData.Variant);
                // When the status is above zero the error is shown. If the user does not abort,
                // the flow goes on as if confirmation had worked.
                if (syncResult.Status > 0)
                {
                    bool abort;
                    ShowMsgBoxErrorWBS(syncResult.FormattedErrorMessage, out abort);
                    if (abort)
                        return;
                }
                
                // Returns to the menu if the option is on, if the window was opened from T&A, or
                // if T&A is not loaded and the no-T&A option is on.
                if (Configuration.GetValueAsBool(SectionDef.GTLPart, ParamDef.gtlOptions_ReturnToMenuIfModeIsManual) ||
                    isFromTandA ||
                    (!AppsLoader.OkTandA && Configuration.GetValueAsBool(SectionDef.GTLPart, ParamDef.gtlOptions_ReturnToMenuIfModeIsManualWithNoTandA)))
                {
                    RequestNewMainMenuWindow();
                }
                else
                {
                    // workPayload is cleared before the same transaction goes back to the start
                    // window.
                    transaction.workPayload = false;
                    RequestNewHRAppWindow(typeof(GTLTransactionStartUI), _language, transaction);
                }
            }
            finally
            {
                StopWait();
            }
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            // The transaction moves first, then the redraw picks up the new current element's
            // quantities and Previous/Next visibility.
            transaction.PreviousCombined();
            ReloadData();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            transaction.NextCombined();
            ReloadData();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The new combined element is created before the step window opens, so that window
            // receives it as part of the transaction.
            transaction.AddNewCombined();
            RequestNewHRAppWindow(typeof(GTLTransactionStepUI), _language, transaction, isFromTandA);
        }

        private void buttonModifica_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(GTLTransactionQuantityUI), _language, transaction, isFromTandA);
        }

        private void form_KeyDown(object sender, KeyEventArgs e)
        {
            // Reset timeout
            RefreshTimeout();
            // Any key resets the inactivity timeout, and the key is also passed on to the list.
            transactionsScrollableList.HandleKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// The list fills mainPanel above the two quantity panels docked at its bottom.
        /// SetChildIndex(…, 0) moves each listed control to the front, so the last one called ends
        /// up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonConfirm = new ZTGraphicLib.Controls.ZTControlText();
            this.transactionsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.workedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.lblWorkedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.discardedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDiscardedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.mainPanel = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.workedQuantityPanel = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.discardedQuantityPanel = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.buttonModify = new ZTGraphicLib.Controls.ZTControlText();
            this.lblSubTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonPrevious = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonNext = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonAdd = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.workedQuantityPanel.SuspendLayout();
            this.discardedQuantityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.Location = new System.Drawing.Point(0, 77);
            this.lblWindowTitle.Size = new System.Drawing.Size(465, 65);
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d20;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.AllowScrolling = false;
            this.buttonConfirm.AutosizeHeightToText = false;
            this.buttonConfirm.AutoSizeToImage = false;
            this.buttonConfirm.AutosizeWidthToText = false;
            this.buttonConfirm.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonConfirm.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.buttonConfirm.HexBackColor = "#60-A9-17";
            this.buttonConfirm.HexBorderColor = "#A0-A0-A0";
            this.buttonConfirm.HexDisabledColor = "#A9-A9-A9";
            this.buttonConfirm.HexForeColor = "#FF-FF-FF";
            this.buttonConfirm.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.buttonConfirm.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonConfirm.ImageFromPathFile = "";
            this.buttonConfirm.ImageNullColor = System.Drawing.Color.White;
            this.buttonConfirm.Location = new System.Drawing.Point(82, 638);
            this.buttonConfirm.Multiline = false;
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(229, 72);
            this.buttonConfirm.TabIndex = 3;
            this.buttonConfirm.Text = "ztButton1";
            this.buttonConfirm.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonConfirm.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d15;
            this.buttonConfirm.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.buttonConfirm.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.buttonConfirm.TextImageSeparator = 0;
            this.buttonConfirm.Transparent = false;
            this.buttonConfirm.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // transactionsScrollableList
            // 
            this.transactionsScrollableList.AllowScrolling = false;
            this.transactionsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.transactionsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.transactionsScrollableList.ColumnLabels = null;
            this.transactionsScrollableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transactionsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.LongDate;
            this.transactionsScrollableList.GroupByField = "";
            this.transactionsScrollableList.DefaultGroupFieldFormat = null;
            this.transactionsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.transactionsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d15;
            this.transactionsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.transactionsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d10;
            this.transactionsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.transactionsScrollableList.HeaderHexForeColor = null;
            this.transactionsScrollableList.HexBackColor = "#C0-C0-C0";
            this.transactionsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.transactionsScrollableList.Location = new System.Drawing.Point(0, 0);
            this.transactionsScrollableList.Name = "transactionsScrollableList";
            this.transactionsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Page;
            this.transactionsScrollableList.ShowHeader = false;
            this.transactionsScrollableList.Size = new System.Drawing.Size(399, 351);
            this.transactionsScrollableList.TabIndex = 26;
            this.transactionsScrollableList.Transparent = true;
            // 
            // workedQuantity
            // 
            this.workedQuantity.AllowScrolling = false;
            this.workedQuantity.AutosizeHeightToText = false;
            this.workedQuantity.AutoSizeToImage = false;
            this.workedQuantity.AutosizeWidthToText = false;
            this.workedQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.workedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.workedQuantity.HexBackColor = "#C0-C0-C0";
            this.workedQuantity.HexBorderColor = "#A0-A0-A0";
            this.workedQuantity.HexDisabledColor = "#A9-A9-A9";
            this.workedQuantity.HexForeColor = "#54-54-54";
            this.workedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.workedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.workedQuantity.ImageFromPathFile = "";
            this.workedQuantity.ImageNullColor = System.Drawing.Color.White;
            this.workedQuantity.Location = new System.Drawing.Point(233, 19);
            this.workedQuantity.Multiline = false;
            this.workedQuantity.Name = "workedQuantity";
            this.workedQuantity.Size = new System.Drawing.Size(209, 45);
            this.workedQuantity.TabIndex = 28;
            this.workedQuantity.Text = "ztControlText1";
            this.workedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.workedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d13;
            this.workedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.workedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.workedQuantity.TextImageSeparator = 0;
            this.workedQuantity.Transparent = true;
            this.workedQuantity.Visible = false;
            this.workedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblWorkedQuantity
            // 
            this.lblWorkedQuantity.AllowScrolling = false;
            this.lblWorkedQuantity.AutosizeHeightToText = false;
            this.lblWorkedQuantity.AutoSizeToImage = false;
            this.lblWorkedQuantity.AutosizeWidthToText = false;
            this.lblWorkedQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblWorkedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblWorkedQuantity.HexBackColor = "#C0-C0-C0";
            this.lblWorkedQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblWorkedQuantity.HexDisabledColor = "#A9-A9-A9";
            this.lblWorkedQuantity.HexForeColor = "#54-54-54";
            this.lblWorkedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblWorkedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWorkedQuantity.ImageFromPathFile = "";
            this.lblWorkedQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblWorkedQuantity.Location = new System.Drawing.Point(5, 8);
            this.lblWorkedQuantity.Multiline = false;
            this.lblWorkedQuantity.Name = "lblWorkedQuantity";
            this.lblWorkedQuantity.Size = new System.Drawing.Size(224, 38);
            this.lblWorkedQuantity.TabIndex = 27;
            this.lblWorkedQuantity.Text = "ztControlText1";
            this.lblWorkedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWorkedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d13;
            this.lblWorkedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblWorkedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblWorkedQuantity.TextImageSeparator = 0;
            this.lblWorkedQuantity.Transparent = true;
            this.lblWorkedQuantity.Visible = false;
            this.lblWorkedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // discardedQuantity
            // 
            this.discardedQuantity.AllowScrolling = false;
            this.discardedQuantity.AutosizeHeightToText = false;
            this.discardedQuantity.AutoSizeToImage = false;
            this.discardedQuantity.AutosizeWidthToText = false;
            this.discardedQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.discardedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.discardedQuantity.HexBackColor = "#C0-C0-C0";
            this.discardedQuantity.HexBorderColor = "#A0-A0-A0";
            this.discardedQuantity.HexDisabledColor = "#A9-A9-A9";
            this.discardedQuantity.HexForeColor = "#54-54-54";
            this.discardedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.discardedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.discardedQuantity.ImageFromPathFile = "";
            this.discardedQuantity.ImageNullColor = System.Drawing.Color.White;
            this.discardedQuantity.Location = new System.Drawing.Point(233, 20);
            this.discardedQuantity.Multiline = false;
            this.discardedQuantity.Name = "discardedQuantity";
            this.discardedQuantity.Size = new System.Drawing.Size(209, 45);
            this.discardedQuantity.TabIndex = 30;
            this.discardedQuantity.Text = "ztControlText1";
            this.discardedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.discardedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d13;
            this.discardedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.discardedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.discardedQuantity.TextImageSeparator = 0;
            this.discardedQuantity.Transparent = true;
            this.discardedQuantity.Visible = false;
            this.discardedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblDiscardedQuantity
            // 
            this.lblDiscardedQuantity.AllowScrolling = false;
            this.lblDiscardedQuantity.AutosizeHeightToText = false;
            this.lblDiscardedQuantity.AutoSizeToImage = false;
            this.lblDiscardedQuantity.AutosizeWidthToText = false;
            this.lblDiscardedQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDiscardedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblDiscardedQuantity.HexBackColor = "#C0-C0-C0";
            this.lblDiscardedQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblDiscardedQuantity.HexDisabledColor = "#A9-A9-A9";
            this.lblDiscardedQuantity.HexForeColor = "#54-54-54";
            this.lblDiscardedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDiscardedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDiscardedQuantity.ImageFromPathFile = "";
            this.lblDiscardedQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblDiscardedQuantity.Location = new System.Drawing.Point(3, 20);
            this.lblDiscardedQuantity.Multiline = false;
            this.lblDiscardedQuantity.Name = "lblDiscardedQuantity";
            this.lblDiscardedQuantity.Size = new System.Drawing.Size(224, 45);
            this.lblDiscardedQuantity.TabIndex = 29;
            this.lblDiscardedQuantity.Text = "ztControlText1";
            this.lblDiscardedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDiscardedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d13;
            this.lblDiscardedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblDiscardedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDiscardedQuantity.TextImageSeparator = 0;
            this.lblDiscardedQuantity.Transparent = true;
            this.lblDiscardedQuantity.Visible = false;
            this.lblDiscardedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // mainPanel
            // 
            this.mainPanel.AllowScrolling = false;
            this.mainPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.mainPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.mainPanel.Controls.Add(this.transactionsScrollableList);
            this.mainPanel.Controls.Add(this.workedQuantityPanel);
            this.mainPanel.Controls.Add(this.discardedQuantityPanel);
            this.mainPanel.HexBackColor = "#C0-C0-C0";
            this.mainPanel.HexBorderColor = "#A0-A0-A0";
            this.mainPanel.Location = new System.Drawing.Point(41, 151);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(399, 456);
            this.mainPanel.TabIndex = 31;
            this.mainPanel.Transparent = true;
            // 
            // workedQuantityPanel
            // 
            this.workedQuantityPanel.AllowScrolling = false;
            this.workedQuantityPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.workedQuantityPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.workedQuantityPanel.Controls.Add(this.lblWorkedQuantity);
            this.workedQuantityPanel.Controls.Add(this.workedQuantity);
            this.workedQuantityPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.workedQuantityPanel.HexBackColor = "#C0-C0-C0";
            this.workedQuantityPanel.HexBorderColor = "#A0-A0-A0";
            this.workedQuantityPanel.Location = new System.Drawing.Point(0, 351);
            this.workedQuantityPanel.Name = "workedQuantityPanel";
            this.workedQuantityPanel.Size = new System.Drawing.Size(399, 55);
            this.workedQuantityPanel.TabIndex = 32;
            this.workedQuantityPanel.Transparent = true;
            // 
            // discardedQuantityPanel
            // 
            this.discardedQuantityPanel.AllowScrolling = false;
            this.discardedQuantityPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.discardedQuantityPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.discardedQuantityPanel.Controls.Add(this.lblDiscardedQuantity);
            this.discardedQuantityPanel.Controls.Add(this.discardedQuantity);
            this.discardedQuantityPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.discardedQuantityPanel.HexBackColor = "#C0-C0-C0";
            this.discardedQuantityPanel.HexBorderColor = "#A0-A0-A0";
            this.discardedQuantityPanel.Location = new System.Drawing.Point(0, 406);
            this.discardedQuantityPanel.Name = "discardedQuantityPanel";
            this.discardedQuantityPanel.Size = new System.Drawing.Size(399, 50);
            this.discardedQuantityPanel.TabIndex = 33;
            this.discardedQuantityPanel.Transparent = true;
            // 
            // buttonModify
            // 
            this.buttonModify.AllowScrolling = false;
            this.buttonModify.AutosizeHeightToText = false;
            this.buttonModify.AutoSizeToImage = false;
            this.buttonModify.AutosizeWidthToText = false;
            this.buttonModify.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonModify.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.buttonModify.HexBackColor = "#D7-D7-D7";
            this.buttonModify.HexBorderColor = "#A0-A0-A0";
            this.buttonModify.HexDisabledColor = "#A9-A9-A9";
            this.buttonModify.HexForeColor = "#54-54-54";
            this.buttonModify.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.buttonModify.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonModify.ImageFromPathFile = "";
            this.buttonModify.ImageNullColor = System.Drawing.Color.White;
            this.buttonModify.Location = new System.Drawing.Point(235, 599);
            this.buttonModify.Multiline = false;
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(77, 72);
            this.buttonModify.TabIndex = 36;
            this.buttonModify.Text = "Modifica";
            this.buttonModify.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonModify.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d13;
            this.buttonModify.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.buttonModify.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.buttonModify.TextImageSeparator = 0;
            this.buttonModify.Transparent = false;
            this.buttonModify.Visible = false;
            this.buttonModify.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.buttonModify.Click += new System.EventHandler(this.buttonModifica_Click);
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AllowScrolling = false;
            this.lblSubTitle.AutosizeHeightToText = false;
            this.lblSubTitle.AutoSizeToImage = false;
            this.lblSubTitle.AutosizeWidthToText = false;
            this.lblSubTitle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblSubTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblSubTitle.HexBackColor = "#C0-C0-C0";
            this.lblSubTitle.HexBorderColor = "#A0-A0-A0";
            this.lblSubTitle.HexDisabledColor = "#A9-A9-A9";
            this.lblSubTitle.HexForeColor = "#54-54-54";
            this.lblSubTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblSubTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblSubTitle.ImageFromPathFile = "";
            this.lblSubTitle.ImageNullColor = System.Drawing.Color.White;
            this.lblSubTitle.Location = new System.Drawing.Point(162, 611);
            this.lblSubTitle.Multiline = false;
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(150, 25);
            this.lblSubTitle.TabIndex = 32;
            this.lblSubTitle.Text = "ztControlText1";
            this.lblSubTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblSubTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d12;
            this.lblSubTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.lblSubTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblSubTitle.TextImageSeparator = 0;
            this.lblSubTitle.Transparent = true;
            this.lblSubTitle.Visible = false;
            this.lblSubTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.AllowScrolling = false;
            this.buttonPrevious.AutosizeHeightToText = false;
            this.buttonPrevious.AutoSizeToImage = false;
            this.buttonPrevious.AutosizeWidthToText = false;
            this.buttonPrevious.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonPrevious.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.buttonPrevious.HexBackColor = "#D7-D7-D7";
            this.buttonPrevious.HexBorderColor = "#A0-A0-A0";
            this.buttonPrevious.HexDisabledColor = "#A9-A9-A9";
            this.buttonPrevious.HexForeColor = "#54-54-54";
            this.buttonPrevious.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.buttonPrevious.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonPrevious.ImageFromPathFile = "";
            this.buttonPrevious.ImageNullColor = System.Drawing.Color.White;
            this.buttonPrevious.Location = new System.Drawing.Point(3, 638);
            this.buttonPrevious.Multiline = false;
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(77, 72);
            this.buttonPrevious.TabIndex = 33;
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonPrevious.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d18;
            this.buttonPrevious.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.buttonPrevious.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.buttonPrevious.TextImageSeparator = 0;
            this.buttonPrevious.Transparent = false;
            this.buttonPrevious.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AllowScrolling = false;
            this.buttonNext.AutosizeHeightToText = false;
            this.buttonNext.AutoSizeToImage = false;
            this.buttonNext.AutosizeWidthToText = false;
            this.buttonNext.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonNext.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.buttonNext.HexBackColor = "#D7-D7-D7";
            this.buttonNext.HexBorderColor = "#A0-A0-A0";
            this.buttonNext.HexDisabledColor = "#A9-A9-A9";
            this.buttonNext.HexForeColor = "#54-54-54";
            this.buttonNext.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.buttonNext.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonNext.ImageFromPathFile = "";
            this.buttonNext.ImageNullColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(389, 638);
            this.buttonNext.Multiline = false;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(77, 72);
            this.buttonNext.TabIndex = 34;
            this.buttonNext.Text = ">";
            this.buttonNext.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonNext.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d18;
            this.buttonNext.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.buttonNext.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.buttonNext.TextImageSeparator = 0;
            this.buttonNext.Transparent = false;
            this.buttonNext.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AllowScrolling = false;
            this.buttonAdd.AutosizeHeightToText = false;
            this.buttonAdd.AutoSizeToImage = false;
            this.buttonAdd.AutosizeWidthToText = false;
            this.buttonAdd.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonAdd.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.buttonAdd.HexBackColor = "#D7-D7-D7";
            this.buttonAdd.HexBorderColor = "#A0-A0-A0";
            this.buttonAdd.HexDisabledColor = "#A9-A9-A9";
            this.buttonAdd.HexForeColor = "#54-54-54";
            this.buttonAdd.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.buttonAdd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonAdd.ImageFromPathFile = "";
            this.buttonAdd.ImageNullColor = System.Drawing.Color.White;
            this.buttonAdd.Location = new System.Drawing.Point(311, 638);
            this.buttonAdd.Multiline = false;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(77, 72);
            this.buttonAdd.TabIndex = 35;
            this.buttonAdd.Text = "+";
            this.buttonAdd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.buttonAdd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.d18;
            this.buttonAdd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Tahoma;
            this.buttonAdd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.buttonAdd.TextImageSeparator = 0;
            this.buttonAdd.Transparent = false;
            this.buttonAdd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // GTLTransactionReviewUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrevious);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.buttonConfirm);
            this.Name = "GTLTransactionReviewUI";
            this.Size = new System.Drawing.Size(468, 713);
            this.Controls.SetChildIndex(this.buttonConfirm, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.Controls.SetChildIndex(this.lblSubTitle, 0);
            this.Controls.SetChildIndex(this.buttonPrevious, 0);
            this.Controls.SetChildIndex(this.buttonNext, 0);
            this.Controls.SetChildIndex(this.buttonAdd, 0);
            this.Controls.SetChildIndex(this.buttonModify, 0);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            this.headerCtrl.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.workedQuantityPanel.ResumeLayout(false);
            this.discardedQuantityPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
