/*
 * Shows one step of a GTL transaction: it loads the entity list for the current step through a web
 * service call, shows it with a filter indicator, step breadcrumbs and an overflow warning, and
 * moves the transaction on when the user taps an entity or enters a matching barcode. ProcessData
 * is the entry point and hands over to PerformNextStep, which either advances the transaction and
 * opens the review window, or reloads the list through GetEntities and redraws it. The fields
 * forceFilter and previousTransactionIndex carry state between these calls and decide what the
 * next load requests. Steps flagged as forced are selected automatically.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.GTL.Classes;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.GTL
{
    public partial class GTLTransactionStepUI : HRAppWindow
    {
        /// <summary>
        /// Shared with the start, filter and review windows, which each receive it as their only
        /// argument.
        /// </summary>
        private GTLTransaction transaction;
        private GTLEntitiesWBS entities;
        /// <summary>
        /// Step index passed to GetEntityList. It is set at construction and only after a
        /// successful load, so a reload after PreviousStep still queries with the index of the list
        /// last shown.
        /// </summary>
        private int previousTransactionIndex;
        private string filter;
        /// <summary>
        /// When true, the next load passes the stored filter explicitly, even when it is empty. It
        /// is cleared after a successful load and when stepping back.
        /// </summary>
        private bool forceFilter;
        private bool filterEnabled = false;
        private bool barcodeEnabled = false;
        private bool isFromTandA = false;

        public GTLTransactionStepUI() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor, to which every other overload chains. forceFilter starts true so the
        /// first load applies currentAppliedFilter.
        /// </summary>
        public GTLTransactionStepUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, GTLTransaction transaction, string currentAppliedFilter, bool isFromTandA) : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Home;
            btnHeaderSx.Click += btnHeaderSx_Click;

            this.transaction = transaction;
            this.filter = currentAppliedFilter;
            this.isFromTandA = isFromTandA;
            this.previousTransactionIndex = this.transaction.CurrentStepIndex;
            forceFilter = true;

            // Any filter mode other than Disabled makes ProcessData show the filter controls.
            GTLSearchMode searchMode = (GTLSearchMode)Configuration.GetValueAsEnum(SectionDef.GTLTransaction, ParamDef.GTLFilterMode, typeof(GTLSearchMode));
            filterEnabled = (searchMode != GTLSearchMode.Disabled);

            barcodeEnabled = Configuration.GetValueAsBool(SectionDef.TransactionCustomization, ParamDef.BarcodeControlEnabled);
        }
        public GTLTransactionStepUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, GTLTransaction transaction, string currentAppliedFilter) : this(language, user, appData, transaction, currentAppliedFilter, false)
        { }
        public GTLTransactionStepUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, GTLTransaction transaction) : this(language, user, appData, transaction, string.Empty, false)
        { }
        /// <summary>
        /// Resets forceFilter after chaining, so the first load for this overload sends no filter
        /// argument at all.
        /// </summary>
        public GTLTransactionStepUI(string language, ZTTransactions.Classes.HRUser user, HRAppData appData, GTLTransaction transaction, bool isFromTandA) : this(language, user, appData, transaction, string.Empty, isFromTandA)
        {
            forceFilter = false;
        }

        /// <summary>
        /// If PreviousStep succeeds, the list for the earlier step is reloaded without a filter. At
        /// the first step, a flow opened from T&amp;A returns to the main menu and any other flow
        /// returns to the start window.
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            if(this.transaction.PreviousStep())
            {
                forceFilter = false;
                ProcessData();
            }
            else if (isFromTandA)
            {
                bool msgBoxResult;

                // The question is asked only when both workStarted and workPayload are true;
                // otherwise the menu opens directly.
                if (!this.transaction.workStarted || !this.transaction.workPayload || ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), GetApplicationStringLocalized("transactionDestroyWarning", "You are returning back to the first page. Entered transaction data will be destroyed. Do you want to proceed ?"), out msgBoxResult))
                {
                    RequestNewMainMenuWindow();
                }
            }
            else 
                RequestNewHRAppWindow(typeof(GTLTransactionStartUI), _language, new object[] { transaction });
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        /// <summary>
        /// With no filter applied, the icon opens the filter window just as the text does.
        /// Otherwise, after confirmation, an empty filter is forced so the reload requests the list
        /// unfiltered.
        /// </summary>
        private void filterImage_Click(object sender, EventArgs e)
        {
            if(entities.AppliedFilter == string.Empty)
            {
                this.filterValue_Click(sender, e);
            }
            else
            {
                bool msgBoxResult;
                if (ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"), GetApplicationStringLocalized("confirmDeleteFilter", "Do you want to delete the filter?"), out msgBoxResult))
                {
                    filter = string.Empty;
                    forceFilter = true;
                    ProcessData();
                }
            }
        }

        private void filterValue_Click(object sender, EventArgs e)
        {
            this.RequestNewHRAppWindow(typeof(GTLTransactionFilterUI), _language, new object[] { transaction });
        }

        /// <summary>
        /// PerformNextStep with a null entity never advances, so this always loads and draws the
        /// current list.
        /// </summary>
        public override bool ProcessData()
        {
            filterImage.Visible = filterEnabled;
            filterValue.Visible = filterEnabled;
            txtBarcodeEntry.Visible = barcodeEnabled;

            return PerformNextStep(null, false);
        }

        /// <summary>
        /// A Status above zero is a failure. The user may retry, and each retry sends the same
        /// request because state changes only on success. Returns false if the user declines.
        /// </summary>
        private bool GetEntities()
        {
            ZTWBSResponse<GTLEntitiesWBS> response = null;

            if (forceFilter)
            {
                response = transaction.GetEntityList(previousTransactionIndex, filter);
            }
            else
            {
                response = transaction.GetEntityList(previousTransactionIndex);
            }

            if (response.Status > 0)
            {
                bool msgBoxResult;
                bool repeat = ShowMsgBoxQuestion(GetApplicationStringLocalized("repeatOnline", "Repeat webservice call?"), response.FormattedErrorMessage, out msgBoxResult);
                return repeat ? GetEntities() : false;
            }
            
            forceFilter = false;
            previousTransactionIndex = transaction.CurrentStepIndex;
            entities = response.DataContent;
            return true;
        }

        /// <summary>
        /// CurrentStepIndex is zero-based, so index 0 of 3 steps shows as 1 of 3 in the
        /// breadcrumbs.
        /// </summary>
        private void DrawEntitites()
        {
            if (string.IsNullOrEmpty(entities.AppliedFilter))
            {
                filterImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.FilterOpen;
                filterValue.Text = GetApplicationStringLocalized("noFilterSet", "No filter set");
            }
            else
            {
                filterImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.FilterClose;
                filterValue.Text = entities.AppliedFilter;
            }

            breadcrumbsPanel.ShowBreadcrumbs(transaction.CurrentStepIndex + 1, transaction.NumberOfSteps);
            lblWindowTitle.Text = transaction.CurrentStep.EntityName;
            // Shown when the response reports that the row limit cut the list; warningImage_Click
            // explains the limit.
            if(entities.MaxRowsOverflow)
            {
                warningImage.Visible = true;
            }

            gtlScrollableList.ClearData();
            gtlScrollableList.LoadData(typeof(GTLTransactionStepItem), entities.Entities.ToArray());

            BarcodeReset();
        }

        /// <summary>
        /// Exact match on Barcode. If nothing matches, an error is shown, and the text is kept or
        /// cleared depending on msgBoxResult.
        /// </summary>
        private void PerformNextStepByBarcode(string barcode)
        {
            GTLEntity entity = entities.Entities.Find(ent => ent.Barcode == barcode);

            if (entity == null)
            {
                bool msgBoxResult;
                this.ShowMsgBoxError(barcode + " - " + GetApplicationStringLocalized("barcodeNotFound", "barcode not found"), out msgBoxResult);
                if (msgBoxResult)
                {
                    return;
                }
                else
                {
                    BarcodeReset();
                }
            }
            else
            {
                PerformNextStep(entity, false);
            }
        }

        /// <summary>
        /// An entity that NextStep accepts opens the review window. Otherwise the list is loaded; a
        /// failed load returns to the main menu, still reporting true.
        /// </summary>
        private bool PerformNextStep(GTLEntity selectedEntity, bool forcedSelection)
        {
            StartWait(false);

            if (selectedEntity != null && transaction.NextStep(selectedEntity, forcedSelection))
            {
                StopWait();
                RequestNewHRAppWindow(typeof(GTLTransactionReviewUI), _language, new object[] { transaction });
                return true;
            }

            if(!GetEntities())
            {
                StopWait();
                RequestNewMainMenuWindow();
                return true;
            }

            // On a forced step whose list contains CodeForced, that entity is passed back in with
            // forcedSelection true and drawing is skipped, so if NextStep accepts it the review
            // opens without showing the list.
            if (transaction.CurrentStep.FlagForced && entities.Entities.Exists(ent => ent.CodEntity == transaction.CurrentStep.CodeForced))
            {
                return PerformNextStep(entities.Entities.Find(ent => ent.CodEntity == transaction.CurrentStep.CodeForced), true);
            }

            DrawEntitites();
            StopWait();
            BarcodeReset();

            return true;
        }

        private void gtlScrollableList_ItemClicked(ZTGraphicLib.Controls.ZTScrollableList sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            if (e.DataObject == null) return;

            // Marks that data was entered, which makes the back button ask for confirmation in
            // flows opened from T&A.
            this.transaction.workPayload = true;
            PerformNextStep(e.DataObject as GTLEntity, false);
        }

        private void warningImage_Click(object sender, EventArgs e)
        {
            // Replaces <1> with the configured row limit, and appends the filter hint only when
            // filtering is enabled.
            string warnMess = GetApplicationStringLocalized("warnEntitiesLimit1", "Entities list limited to first <1> elements found").Replace("<1>",
                Configuration.GetValueAsInt(SectionDef.GTLTransaction, ParamDef.GTLMaxRowsInResponse).ToString()) +
                ((GTLSearchMode)Configuration.GetValueAsEnum(SectionDef.GTLTransaction, ParamDef.GTLFilterMode, typeof(GTLSearchMode))!=GTLSearchMode.Disabled ?
                GetApplicationStringLocalized("warnEntitiesLimit2", "{LF}Use filter to limit results") : string.Empty);
            bool msgBoxResult;

            ShowMsgBoxWarning(warnMess, out msgBoxResult);
        }

        #region Barcode feature
        /// <summary>
        /// Enter with a visible, non-empty barcode box submits the trimmed text; Enter with a
        /// visible empty box is ignored. Other keys go to the list, and a key the list handles
        /// hides the barcode box until ProcessData runs again.
        /// </summary>
        private void form_KeyDown(object sender, KeyEventArgs e)
        {
            RefreshTimeout();

            if(e.KeyData == Keys.Enter && txtBarcodeEntry.Visible && txtBarcodeEntry.Text != string.Empty)
            {
                e.Handled = true;
                PerformNextStepByBarcode(txtBarcodeEntry.Text.Trim());
            }
            else if(e.KeyData != Keys.Enter || !txtBarcodeEntry.Visible)
            {
                gtlScrollableList.HandleKeyDown(e);
                if (e.Handled)
                {
                    try
                    {
                        txtBarcodeEntry.Visible = false;
                    }
                    catch (ObjectDisposedException odEx)
                    {
                        LogWriter.WriteLogEntrySilentException(odEx);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the barcode box and focuses it when visible. If the box is already disposed, the
        /// exception is logged and not rethrown.
        /// </summary>
        private void BarcodeReset()
        {
            try
            {
                txtBarcodeEntry.Text = string.Empty;
                if(txtBarcodeEntry.Visible)
                    txtBarcodeEntry.Focus();
            }
            catch (ObjectDisposedException odEx)
            {
                LogWriter.WriteLogEntrySilentException(odEx);
            }
        }
        #endregion
    }
}
