/*
 * Collects a free-text reason for an HRW transaction as one window in a sequence of windows. The
 * full constructor stores the shared transaction and makes the left header button return to the
 * main menu. ProcessData shows the breadcrumb trail and loads any reason already stored. Next
 * writes the trimmed reason back and opens the review window. The other header button opens the
 * justification data window with the same transaction.
 */
using System.Windows.Forms;
using CommonUtilities.OS;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.BaseControls.Controls;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.HRW
{
    public class HRWJustificationReasonUI : HRAppWindow
    {
        private HRWTransaction transaction;
        private System.ComponentModel.IContainer components;
        private ZTBreadcrumbsPanel breadcrumbsPanel;
        private ZTTextBox txtReasons;
        private ZTControlText btnNext;

        /// <summary>
        /// Only builds the controls; the transaction stays unset and the back button is not wired.
        /// </summary>
        public HRWJustificationReasonUI()
        {
            InitializeComponent();
        }

        public HRWJustificationReasonUI(string language, HRUser user, HRAppData appData, HRWTransaction transaction)
            : base(language, user, appData)
        {
            InitializeComponent();

            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.IconBack;
            btnHeaderSx.Click += new System.EventHandler(btnHeaderSx_Click);

            this.transaction = transaction;
        }

        public override bool ProcessData()
        {
            // The finally block ensures StopWait runs even if showing breadcrumbs or reading the
            // reason throws.
            StartWait(false);
            try
            {
                breadcrumbsPanel.ShowBreadcrumbs(5, 6);
                txtReasons.Text = transaction.DataEntry.Reason;
                return true;
            }
            finally
            {
                StopWait();
            }
        }

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("reason", "Reason");
            btnNext.Text = GetApplicationStringLocalized("buttonNext", "Next");
        }

        private void btnHeaderDx2_Click(object sender, System.EventArgs e)
        {
            RequestNewHRAppWindow(typeof(HRWJustificationDataUI), _language, transaction);
        }

        private void btnHeaderSx_Click(object sender, System.EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            transaction.DataEntry.Reason = txtReasons.Text.Trim();
            // The reason is saved before this check, so a rejected empty value still replaces the
            // stored one. Whitespace-only input such as "   " trims to "" and is refused only when
            // the request type marks the reason Mandatory.
            if (string.IsNullOrEmpty(transaction.DataEntry.Reason) && HRWRequestTypes.GetBehaviourByRequestType(transaction.DataEntry.TypeId).Reason == HRWRequestBehaviourReason.Mandatory)
            {
                string errorString = GetApplicationStringLocalized("mandatoryReason", "Mandatory reason!");
                bool errorFatal;
                ShowMsgBoxError(errorString, out errorFatal);
                // Returning leaves the user on this window to correct the input.
                return;
            }

            // The same transaction object travels on, so the review window sees the reason just
            // saved.
            RequestNewHRAppWindow(typeof(HRWJustificationReviewUI), _language, transaction);
        }

        private void txtReasons_TextChanged(object sender, System.EventArgs e)
        {
            // Every edit counts as activity and restarts the window timeout.
            RefreshTimeout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
            this.txtReasons = new ZTGraphicLib.Controls.ZTTextBox();
            this.btnNext = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // breadcrumbsPanel
            // 
            this.breadcrumbsPanel.AllowScrolling = false;
            this.breadcrumbsPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.breadcrumbsPanel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
            this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
            this.breadcrumbsPanel.Location = new System.Drawing.Point(76, 384);
            this.breadcrumbsPanel.Name = "breadcrumbsPanel";
            this.breadcrumbsPanel.Size = new System.Drawing.Size(329, 32);
            this.breadcrumbsPanel.TabIndex = 7;
            this.breadcrumbsPanel.Transparent = true;
            // 
            // txtReasons
            // 
            this.txtReasons.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Keyboard;
            this.txtReasons.HexBackColor = "#F3-F3-F3";
            this.txtReasons.HexDisabledBackColor = "#C0-C0-C0";
            this.txtReasons.HexForeColor = "#00-00-00";
            this.txtReasons.Location = new System.Drawing.Point(36, 169);
            this.txtReasons.Multiline = true;
            this.txtReasons.Name = "txtReasons";
            this.txtReasons.Size = new System.Drawing.Size(407, 383);
            this.txtReasons.TabIndex = 8;
            this.txtReasons.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension._Normal;
            this.txtReasons.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Normal;
            this.txtReasons.TextChanged += new System.EventHandler(this.txtReasons_TextChanged);
            // 
            // btnNext
            // 
            this.btnNext.AllowScrolling = false;
            this.btnNext.AutosizeHeightToText = false;
            this.btnNext.AutoSizeToImage = false;
            this.btnNext.AutosizeWidthToText = false;
            this.btnNext.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnNext.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.None;
            this.btnNext.HexBackColor = "#D7-D7-D7";
            this.btnNext.HexBorderColor = "#A0-A0-A0";
            this.btnNext.HexDisabledColor = "#A9-A9-A9";
            this.btnNext.HexForeColor = "#54-54-54";
            this.btnNext.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnNext.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnNext.ImageFromPathFile = "";
            this.btnNext.ImageNullColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(50, 679);
            this.btnNext.Multiline = false;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(355, 72);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = null;
            this.btnNext.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnNext.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension._Large;
            this.btnNext.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Bold;
            this.btnNext.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.TextBeforeImage;
            this.btnNext.TextImageSeparator = 0;
            this.btnNext.Transparent = false;
            this.btnNext.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // HRWJustificationReasonUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtReasons);
            this.Controls.Add(this.breadcrumbsPanel);
            this.Name = "HRWJustificationReasonUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
            this.Controls.SetChildIndex(this.txtReasons, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
