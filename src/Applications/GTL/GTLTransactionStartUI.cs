/*
 * Shows a window where the logged-in employee picks an allowed operation, then passes a
 * transaction on to the next window. ProcessData runs the entry checks, swaps in a fresh
 * GTLTransaction and binds the database's allowed operations to the buttons by position. Each
 * button's Tag holds its GTLAllowedOperation. button_Click reads that Tag to set the transaction
 * type, checks the last recorded activity when needed, and opens the step window or the review
 * window. When the variant is 1 or more, the current-activity button opens the last activity in
 * the review window.
 */
using System;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;
using System.Collections.Generic;
using System.Linq;
using ZTUtilities.WebServiceHandling;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.GTL
{
    public class GTLTransactionStartUI : HRAppWindow
    {
        private System.ComponentModel.IContainer components;
        ZTControlText buttonStart;
        ZTControlText buttonStop;
        ZTControlText buttonGenericStop;
        ZTControlText buttonCurrentActivity;
        /// <summary>
        /// Replaced by ProcessData with a new instance; button_Click then sets its type and passes
        /// this same object to the next window.
        /// </summary>
        GTLTransaction transaction;
        /// <summary>
        /// Operations are mapped onto this list by index, so at most three allowed operations can
        /// be shown; a fourth would throw ArgumentOutOfRangeException at buttonList[i].
        /// </summary>
        private List<ZTControlText> buttonList;
        /// <summary>
        /// Only the current-activity path reads this; it is passed on to the review window.
        /// </summary>
        private bool isFromTandA = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonStart = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonStop = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonGenericStop = new ZTGraphicLib.Controls.ZTControlText();
            this.buttonCurrentActivity = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.Size = new System.Drawing.Size(465, 65);
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Big;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // buttonStart
            // 
            this.buttonStart.AllowScrolling = false;
            this.buttonStart.AutosizeHeightToText = false;
            this.buttonStart.AutoSizeToImage = false;
            this.buttonStart.AutosizeWidthToText = false;
            this.buttonStart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonStart.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.buttonStart.HexBackColor = "#C0-C0-C0";
            this.buttonStart.HexBorderColor = "#A0-A0-A0";
            this.buttonStart.HexDisabledColor = "#A9-A9-A9";
            this.buttonStart.HexForeColor = "#54-54-54";
            this.buttonStart.Image = ZTStoredImage.img_90x90_Null;
            this.buttonStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonStart.ImageFromPathFile = "";
            this.buttonStart.ImageNullColor = System.Drawing.Color.White;
            this.buttonStart.Location = new System.Drawing.Point(21, 170);
            this.buttonStart.Multiline = false;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(414, 92);
            this.buttonStart.TabIndex = 3;
            this.buttonStart.Text = "Start";
            this.buttonStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Big;
            this.buttonStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.buttonStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.buttonStart.TextImageSeparator = 20;
            this.buttonStart.Transparent = true;
            this.buttonStart.Visible = false;
            this.buttonStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // buttonStop
            // 
            this.buttonStop.AllowScrolling = false;
            this.buttonStop.AutosizeHeightToText = false;
            this.buttonStop.AutoSizeToImage = false;
            this.buttonStop.AutosizeWidthToText = false;
            this.buttonStop.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonStop.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.buttonStop.HexBackColor = "#C0-C0-C0";
            this.buttonStop.HexBorderColor = "#A0-A0-A0";
            this.buttonStop.HexDisabledColor = "#A9-A9-A9";
            this.buttonStop.HexForeColor = "#54-54-54";
            this.buttonStop.Image = ZTStoredImage.img_90x90_Null;
            this.buttonStop.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonStop.ImageFromPathFile = "";
            this.buttonStop.ImageNullColor = System.Drawing.Color.White;
            this.buttonStop.Location = new System.Drawing.Point(21, 268);
            this.buttonStop.Multiline = false;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(414, 92);
            this.buttonStop.TabIndex = 4;
            this.buttonStop.Text = "Stop";
            this.buttonStop.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonStop.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Big;
            this.buttonStop.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.buttonStop.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.buttonStop.TextImageSeparator = 20;
            this.buttonStop.Transparent = true;
            this.buttonStop.Visible = false;
            this.buttonStop.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // buttonGenericStop
            // 
            this.buttonGenericStop.AllowScrolling = false;
            this.buttonGenericStop.AutosizeHeightToText = false;
            this.buttonGenericStop.AutoSizeToImage = false;
            this.buttonGenericStop.AutosizeWidthToText = false;
            this.buttonGenericStop.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonGenericStop.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.buttonGenericStop.HexBackColor = "#C0-C0-C0";
            this.buttonGenericStop.HexBorderColor = "#A0-A0-A0";
            this.buttonGenericStop.HexDisabledColor = "#A9-A9-A9";
            this.buttonGenericStop.HexForeColor = "#54-54-54";
            this.buttonGenericStop.Image = ZTStoredImage.img_90x90_Null;
            this.buttonGenericStop.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonGenericStop.ImageFromPathFile = "";
            this.buttonGenericStop.ImageNullColor = System.Drawing.Color.White;
            this.buttonGenericStop.Location = new System.Drawing.Point(21, 366);
            this.buttonGenericStop.Multiline = false;
            this.buttonGenericStop.Name = "buttonGenericStop";
            this.buttonGenericStop.Size = new System.Drawing.Size(414, 92);
            this.buttonGenericStop.TabIndex = 5;
            this.buttonGenericStop.Text = "Generic Stop";
            this.buttonGenericStop.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonGenericStop.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Big;
            this.buttonGenericStop.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.buttonGenericStop.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.buttonGenericStop.TextImageSeparator = 20;
            this.buttonGenericStop.Transparent = true;
            this.buttonGenericStop.Visible = false;
            this.buttonGenericStop.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // buttonCurrentActivity
            // 
            this.buttonCurrentActivity.AllowScrolling = false;
            this.buttonCurrentActivity.AutosizeHeightToText = false;
            this.buttonCurrentActivity.AutoSizeToImage = false;
            this.buttonCurrentActivity.AutosizeWidthToText = false;
            this.buttonCurrentActivity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.buttonCurrentActivity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.buttonCurrentActivity.HexBackColor = "#C0-C0-C0";
            this.buttonCurrentActivity.HexBorderColor = "#A0-A0-A0";
            this.buttonCurrentActivity.HexDisabledColor = "#A9-A9-A9";
            this.buttonCurrentActivity.HexForeColor = "#54-54-54";
            this.buttonCurrentActivity.Image = ZTStoredImage.img_90x90_Null;
            this.buttonCurrentActivity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonCurrentActivity.ImageFromPathFile = "";
            this.buttonCurrentActivity.ImageNullColor = System.Drawing.Color.White;
            this.buttonCurrentActivity.Location = new System.Drawing.Point(21, 464);
            this.buttonCurrentActivity.Multiline = false;
            this.buttonCurrentActivity.Name = "buttonCurrentActivity";
            this.buttonCurrentActivity.Size = new System.Drawing.Size(414, 92);
            this.buttonCurrentActivity.TabIndex = 6;
            this.buttonCurrentActivity.Text = "Attivita in corso";
            this.buttonCurrentActivity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.buttonCurrentActivity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Big;
            this.buttonCurrentActivity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.buttonCurrentActivity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.buttonCurrentActivity.TextImageSeparator = 20;
            this.buttonCurrentActivity.Transparent = true;
            this.buttonCurrentActivity.Visible = false;
            this.buttonCurrentActivity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // GTLTransactionStartUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonCurrentActivity);
            this.Controls.Add(this.buttonGenericStop);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Name = "GTLTransactionStartUI";
            this.Size = new System.Drawing.Size(468, 713);
            this.Controls.SetChildIndex(this.buttonStart, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.buttonStop, 0);
            this.Controls.SetChildIndex(this.buttonGenericStop, 0);
            this.Controls.SetChildIndex(this.buttonCurrentActivity, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructors

        public GTLTransactionStartUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the full constructor with isFromTandA set to false.
        /// </summary>
        public GTLTransactionStartUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction)            
            : this(language, user, appData, transaction, false)
        {
        }

        public GTLTransactionStartUI(string language, HRUser user, HRAppData appData, GTLTransaction transaction, bool isFromTandA)
            : base(language, user, appData)
        {
            InitializeComponent();
            // The left header button gets the same handler as btnHeaderDx2, so both return to the
            // main menu.
            this.btnHeaderSx.Visible = true;
            this.btnHeaderSx.Image = ZTStoredImage.ArrowLeft40x40White;
            this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // The configured value is multiplied by 1000, so a setting of 60 gives 60000.
            _timeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.HOST_APP, ParamDef.GTLAppTimeout) * 1000;

            this.transaction = transaction;
            this.isFromTandA = isFromTandA;

            // buttonCurrentActivity is kept out of this list, so operations are never bound to it;
            // ProcessData sets it up separately by variant.
            buttonList = new List<ZTControlText>();
            buttonList.Add(buttonStart);
            buttonList.Add(buttonStop);
            buttonList.Add(buttonGenericStop);
        }

        #endregion

        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("operation", "Operation"); 
        }

        public override bool ProcessData()
        {
           
            StartWait(false);

            try
            {
                bool processed;

                // The employee is validated only when no work has started and the transaction is
                // online; any status above OK shows the service error, and the window is not
                // processed.
                if (!transaction.workStarted && transaction.WorkOnline)
                {
                    ZTWBSResponse<object> res = GTLEntity.ValidateEmployee(loggedUser.Employee);

                    if (res.Status > StatusValues.OK)
                    {
                        ShowMsgBoxErrorWBS(res.FormattedErrorMessage, out processed);
                        return false;
                    }
                }
                // If work was started and already carries payload, the user must confirm;
                // declining returns false and keeps the existing transaction as it is.
                if (transaction.workStarted && transaction.workPayload)
                {
                    if (!ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), GetApplicationStringLocalized("transactionDestroyWarning", "You are returning back to the first page. Entered transaction data will be destroyed. Do you want to proceed ?"), out processed))
                    {
                        return false;
                    }
                }
                // Only company, employee and online mode are carried into the new transaction.
                transaction = new GTLTransaction(transaction.IdCompany, transaction.IdEmploy, transaction.WorkOnline);
                transaction.workStarted = true;
                List<GTLAllowedOperation> operations = GTLAllowedOperationDbWrapper.GetAllBy(string.Empty).ToList();
                // Each operation lights the button at the same index. For example, operations [I,
                // G] show buttonStart with the entrance image and buttonStop with the generic
                // image, and buttonGenericStop stays hidden. A code other than I, F or G keeps the
                // default image.
                for (int i = 0; i < operations.Count; i++)
                {

                    buttonList[i].Visible = true;
                    if (operations[i].OperationCode == "I")
                    {
                        buttonList[i].Image = ZTStoredImage.EntranceRow1;
                    }
                    else if (operations[i].OperationCode == "F")
                    {
                        buttonList[i].Image = ZTStoredImage.ExitRow1;
                    }
                    else if (operations[i].OperationCode == "G")
                    {
                        buttonList[i].Image = ZTStoredImage.GenericRow1;
                    }
                    buttonList[i].Text = operations[i].OperationDescription;
                    buttonList[i].Tag = operations[i];
                    buttonList[i].Click += new EventHandler(button_Click);
                }
                // Variants 1 and up add the viewer for the current activity.
                if (appData.Variant >= 1)//Variant needs current activity button (viewer)
                {
                    buttonCurrentActivity.Visible = true;
                    buttonCurrentActivity.Image = ZTStoredImage.Empty50Empty;
                    buttonCurrentActivity.Text = GetApplicationStringLocalized("currentActivity", "Current activity");
                    buttonCurrentActivity.Click += new EventHandler(buttonCurrentActivity_Click);
                }
                return true;
            }
            finally
            {
                StopWait();
            }
        }
        void btnHeaderDx2_Click(object sender, System.EventArgs e)
        {
            RequestNewMainMenuWindow();
        }
        void button_Click(object sender, EventArgs e)
        {
            StartWait(false);
            try
            {
                // Only buttons bound in ProcessData carry a Tag; any other sender is ignored.
                if ((sender as ZTControlText).Tag == null)
                {
                    return;
                }
                transaction.Type = ((sender as ZTControlText).Tag as GTLAllowedOperation).OperationCode;
                bool processed;
                GTLTransaction lastActivity = null;
                // With a variant above zero, stop-type operations (F and G) are checked against
                // the last activity recorded for the transaction; starts (I) skip the check.
                if (appData.Variant > 0)
                {
                    //Last activity must coincide with operation
                    if (transaction.Type == "F" || transaction.Type == "G")
                    {
                        ZTWBSResponse<GTLTransaction> Last_activityResponse = transaction.GetLastActivity();
                        // A failing lookup shows the raw service error and leaves the window open.
                        if (Last_activityResponse.Status > StatusValues.OK)
                        {
                            ShowMsgBoxError(Last_activityResponse.FormattedRawErrorMessage, out processed);
                            return;
                        }
                        lastActivity = Last_activityResponse.DataContent;
                        // If the last activity is missing or is not a start, an online F is
                        // refused outright. An offline F, or any G, can go on only after the user
                        // confirms.
                        if (lastActivity == null || lastActivity.Type != "I")
                        {
                            if (transaction.Type == "F" && transaction.WorkOnline)
                            {
                                ShowMsgBoxWarning(GetApplicationStringLocalized("lastActivityNotValid", "Last recorded activity is not START.\nYou may use GENERIC END to close an activity opened on another terminal."), out processed);
                                return;
                            }
                            if (!ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), GetApplicationStringLocalized("lastActivityNotStartConfirmation", "Last recorded activity is not START.\nDo you want to proceed anyways?"), out processed))
                            {
                                return;
                            }
                        }
                        // A stop that matches a recorded start copies that start's payload, so the
                        // stop continues the same activity.
                        if (lastActivity != null && lastActivity.Type == "I" && transaction.Type == "F")
                        {
                            transaction.ClonePayload(lastActivity);
                        }
                    }
                }
                if (transaction.Type == "I")
                {
                    RequestNewHRAppWindow(typeof(GTLTransactionStepUI), _language, new object[] { transaction });
                }
                else if (transaction.Type == "F" & transaction.CurrentStepIndex < transaction.CompletedSteps.Count - 1)
                {
                    transaction.workOfflineEnd = true;
                    RequestNewHRAppWindow(typeof(GTLTransactionStepUI), _language, new object[] { transaction });
                }
                else
                {
                    RequestNewHRAppWindow(typeof(GTLTransactionReviewUI), _language, new object[] { transaction });
                }
            }
            finally
            {
                // Runs on every exit, including the early returns above, so the wait state is
                // always cleared.
                StopWait();
            }
        }
        void buttonCurrentActivity_Click(object sender, EventArgs e)
        {
            StartWait(false);
            try
            {
                // The lookup uses the current transaction field, which ProcessData set; a failed
                // status is shown as an info box rather than an error.
                ZTWBSResponse<GTLTransaction> Last_activityResponse = transaction.GetLastActivity();
                bool processed;
                if (Last_activityResponse.Status > StatusValues.OK)
                {
                    ShowMsgBoxInfo(Last_activityResponse.FormattedRawErrorMessage, out processed);
                    return;
                }
                GTLTransaction activity = Last_activityResponse.DataContent;
                // A null activity or one with an empty CombinedArray counts as no previous
                // transaction.
                if (activity == null || activity.CombinedArray.Count <= 0)
                {
                    ShowMsgBoxWarning(GetApplicationStringLocalized("noPreviousTransaction", "No previous transaction"), out processed);
                    return;
                }
                activity.workStarted = true;
                // The extra arguments are a true flag and isFromTandA, passed to the review window
                // for the activity being viewed.
                RequestNewHRAppWindow(typeof(GTLTransactionReviewUI), _language, new object[] { activity, true, isFromTandA });
            }
            finally
            {
                StopWait();
            }
        }


    }
}
