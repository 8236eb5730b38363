/*
 * Drives one step of a justification request: it shows the selected justification's description
 * and annotation, and offers the request types allowed for that justification, narrowed by the
 * selected anomaly if there is one. It also seeds the period data on the shared transaction.
 * ProcessData must run before the combo's selection handler, because that handler writes into
 * transaction.DataEntry, which ProcessData creates when absent. Next validates the period block,
 * copies it into DataEntry and opens either the review or the reason window, depending on the
 * chosen type's behaviour. The header buttons return to the justification list or the main menu,
 * always handing the same transaction along.
 */
using CommonUtilities.Localization;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.BaseControls.Controls;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

namespace IxmeTia.Applications.HRW
{
    public class HRWJustificationDataUI : IxmeTia.HostApplication.HRAppWindow
    {
        #region Public Objects
            
            /// <summary>
            /// Combo item wrapping one type id; the combo shows Translation (DisplayMember) and
            /// yields TypeId as SelectedValue (ValueMember).
            /// </summary>
            public class HRWTypesComboStruct
            {
                HRWTypeID _typeId;

                public HRWTypeID TypeId
                {
                    get { return _typeId; }
                }

                public string Translation
                {
                    // The enum name is passed both as the key and as the last argument, in the
                    // same way Translate passes its default texts.
                    get { return Localize.GetStringLocalized("HRW", _typeId.ToString(), _typeId.ToString()); }
                }

                public HRWTypesComboStruct(HRWTypeID typeId)
                {
                    _typeId = typeId;
                }

                /// <summary>
                /// Equality looks only at TypeId, so a newly built item matches the list entry with
                /// the same id; ProcessData relies on this to reselect a stored type.
                /// </summary>
                public override bool Equals(object obj)
                {
                    return TypeId == ((HRWTypesComboStruct)obj).TypeId;
                }
                /// <summary>
                /// Uses the enum's integer value, which keeps equal items hashing alike.
                /// </summary>
                public override int GetHashCode()
                {
                    return (int)TypeId;
                }
            }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Attributes
            private System.ComponentModel.IContainer components = null;
            private IxmeTia.Applications.HRW.Anomalies.HRWPeriodDataBlock PeriodDataBlock;
            private ZTBreadcrumbsPanel breadcrumbsPanel;
            private ZTControlText lblJustify;
            private ZTControlText justifyDescription;
            private ZTControlText lblType;
            private ZTControlText btnNext;
            private ZTCustomComboBox ztComboBoxTypes;
            private ZTControlText lblJustifyAnnotation;
            /// <summary>
            /// Shared state received from the previous window, filled in here and forwarded
            /// unchanged in identity to the next window.
            /// </summary>
            private HRWTransaction transaction;
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds and places the controls and wires the header, Next and combo events. Each
        /// SetChildIndex(…, 0) moves its control to the front in turn, so lblJustifyAnnotation, set
        /// last, ends frontmost over the labels whose area it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            this.PeriodDataBlock = new IxmeTia.Applications.HRW.Anomalies.HRWPeriodDataBlock();
            this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
            this.lblJustify = new ZTControlText();
            this.justifyDescription = new ZTControlText();
            this.lblType = new ZTControlText();
            this.btnNext = new ZTControlText();
            this.ztComboBoxTypes = new ZTCustomComboBox();
            this.lblJustifyAnnotation = new ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            
            # region PeriodDataBlock
                this.PeriodDataBlock.AllowScrolling = false;
                this.PeriodDataBlock.BackgroundImage = ((ZTStoredImage)(0));
                this.PeriodDataBlock.BorderThickness = new int[] {
                 0,0,0,0};
                this.PeriodDataBlock.HexBackColor = "#C0-C0-C0";
                this.PeriodDataBlock.HexBorderColor = "#A0-A0-A0";
                this.PeriodDataBlock.Location = new System.Drawing.Point(33, 408);
                this.PeriodDataBlock.Name = "PeriodDataBlock";
                this.PeriodDataBlock.Owner = null;
                this.PeriodDataBlock.Size = new System.Drawing.Size(402, 254);
                this.PeriodDataBlock.TabIndex = 3;
                this.PeriodDataBlock.Transparent = true;
            #endregion

            # region breadcrumbsPanel
                this.breadcrumbsPanel.AllowScrolling = false;
                this.breadcrumbsPanel.BackgroundImage = ((ZTStoredImage)(0));
                this.breadcrumbsPanel.BorderThickness = new int[] {
                 0,0,0,0};
                this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
                this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
                this.breadcrumbsPanel.Location = new System.Drawing.Point(91, 151);
                this.breadcrumbsPanel.Name = "breadcrumbsPanel";
                this.breadcrumbsPanel.Size = new System.Drawing.Size(329, 32);
                this.breadcrumbsPanel.TabIndex = 6;
                this.breadcrumbsPanel.Transparent = true;
            #endregion

            #region lblJustify
            this.lblJustify.AllowScrolling = false;
            this.lblJustify.AutosizeHeightToText = false;
            this.lblJustify.AutoSizeToImage = false;
            this.lblJustify.AutosizeWidthToText = false;
            this.lblJustify.BorderThickness = new int[] {
         0,0,0,0};
            this.lblJustify.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.lblJustify.HexBackColor = "#00-00-00";
            this.lblJustify.HexBorderColor = "#A0-A0-A0";
            this.lblJustify.HexDisabledColor = "#C0-C0-C0";
            this.lblJustify.HexForeColor = "#54-54-54";
            this.lblJustify.Image = ((ZTStoredImage)(0));
            this.lblJustify.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblJustify.ImageFromPathFile = "";
            this.lblJustify.ImageNullColor = System.Drawing.Color.White;
            this.lblJustify.Location = new Point(80, 194);
            this.lblJustify.Multiline = false;
            this.lblJustify.Name = "lblJustify";
            this.lblJustify.Size = new System.Drawing.Size(150, 45);
            this.lblJustify.TabIndex = 8;
            this.lblJustify.Text = null;
            this.lblJustify.TextAlign = ZTControlText.ContentAlignment.TopLeft;
            this.lblJustify.TextDimension = FontDimension.Dimension_13;
            this.lblJustify.TextFontName = ZTControlText.FontName.Arial_Bold;
            this.lblJustify.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.lblJustify.TextImageSeparator = 0;
            this.lblJustify.Transparent = true;
            this.lblJustify.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            #endregion

            #region justifyDescription
            this.justifyDescription.AllowScrolling = false;
            this.justifyDescription.AutosizeHeightToText = false;
            this.justifyDescription.AutoSizeToImage = false;
            this.justifyDescription.AutosizeWidthToText = false;
            this.justifyDescription.BorderThickness = new int[] {
         0,0,0,0};
            this.justifyDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.justifyDescription.HexBackColor = "#00-00-00";
            this.justifyDescription.HexBorderColor = "#A0-A0-A0";
            this.justifyDescription.HexDisabledColor = "#C0-C0-C0";
            this.justifyDescription.HexForeColor = "#54-54-54";
            this.justifyDescription.Image = ((ZTStoredImage) (0));
            this.justifyDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.justifyDescription.ImageFromPathFile = "";
            this.justifyDescription.ImageNullColor = System.Drawing.Color.White;
            this.justifyDescription.Location = new Point(237, 194);
            this.justifyDescription.Multiline = false;
            this.justifyDescription.Name = "justifyDescription";
            this.justifyDescription.Size = new System.Drawing.Size(150, 45);
            this.justifyDescription.TabIndex = 9;
            this.justifyDescription.Text = null;
            this.justifyDescription.TextAlign = ZTControlText.ContentAlignment.TopLeft;
            this.justifyDescription.TextDimension = FontDimension.Dimension_13;
            this.justifyDescription.TextFontName = ZTControlText.FontName.Arial;
            this.justifyDescription.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.justifyDescription.TextImageSeparator = 0;
            this.justifyDescription.Transparent = true;
            this.justifyDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
           #endregion

            #region lblType
            this.lblType.AllowScrolling = false;
            this.lblType.AutosizeHeightToText = false;
            this.lblType.AutoSizeToImage = false;
            this.lblType.AutosizeWidthToText = false;
            this.lblType.BorderThickness = new int[] {
         0,0,0,0};
            this.lblType.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.lblType.HexBackColor = "#00-00-00";
            this.lblType.HexBorderColor = "#A0-A0-A0";
            this.lblType.HexDisabledColor = "#C0-C0-C0";
            this.lblType.HexForeColor = "#54-54-54";
            this.lblType.Image = ((ZTStoredImage)(0));
            this.lblType.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblType.ImageFromPathFile = "";
            this.lblType.ImageNullColor = System.Drawing.Color.White;
            this.lblType.Location = new Point(91, 245);
            this.lblType.Multiline = false;
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(150, 45);
            this.lblType.TabIndex = 10;
            this.lblType.Text = null;
            this.lblType.TextAlign = ZTControlText.ContentAlignment.TopLeft;
            this.lblType.TextDimension = FontDimension.Dimension_13;
            this.lblType.TextFontName = ZTControlText.FontName.Arial_Bold;
            this.lblType.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.lblType.TextImageSeparator = 0;
            this.lblType.Transparent = true;
            this.lblType.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            
            #endregion

            #region btnNext
            this.btnNext.AllowScrolling = false;
            this.btnNext.AutosizeHeightToText = false;
            this.btnNext.AutoSizeToImage = false;
            this.btnNext.AutosizeWidthToText = false;
            this.btnNext.BorderThickness = new int[] {
         0,0,0,0};
            this.btnNext.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.btnNext.HexBackColor = "#D7-D7-D7";
            this.btnNext.HexBorderColor = "#A0-A0-A0";
            this.btnNext.HexDisabledColor = "#A9-A9-A9";
            this.btnNext.HexForeColor = "#54-54-54";
            this.btnNext.Image = ((ZTStoredImage)(0));
            this.btnNext.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.btnNext.ImageFromPathFile = "";
            this.btnNext.ImageNullColor = System.Drawing.Color.White;
            this.btnNext.Location = new Point(65, 711);
            this.btnNext.Multiline = false;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(355, 72);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = null;
            this.btnNext.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnNext.TextDimension = FontDimension.Dimension_20;
            this.btnNext.TextFontName = ZTControlText.FontName.Arial;
            this.btnNext.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.btnNext.TextImageSeparator = 0;
            this.btnNext.Transparent = false;
            this.btnNext.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            #endregion // btnNext

            # region combobox Types
                this.ztComboBoxTypes.AllowScrolling = false;
                this.ztComboBoxTypes.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
                this.ztComboBoxTypes.BackgroundImage = ((ZTStoredImage)(0));
                this.ztComboBoxTypes.BorderThickness = new int[] {
                 1,1,1,1};
                this.ztComboBoxTypes.ControlImage = ((ZTStoredImage)(6));
                    this.ztComboBoxTypes.DisplayMember = "Translation";
                this.ztComboBoxTypes.HexBackColor = "#F3-F3-F3";
                this.ztComboBoxTypes.HexBorderColor = "#A0-A0-A0";
                this.ztComboBoxTypes.Location = new System.Drawing.Point(65, 668);
                this.ztComboBoxTypes.MaxDropDownItems = 0;
                this.ztComboBoxTypes.Name = "ztComboBoxTypes";
                this.ztComboBoxTypes.SelectedItem = null;
                this.ztComboBoxTypes.Size = new System.Drawing.Size(382, 26);
                this.ztComboBoxTypes.TabIndex = 12;
                this.ztComboBoxTypes.Transparent = false;
                this.ztComboBoxTypes.ValueMember = "TypeId";
                this.ztComboBoxTypes.SelectionChanged += new ZTCustomComboBox.SelectionEventHandler(this.ztComboBoxTypes_SelectionChanged);
                this.ztComboBoxTypes.Click += new System.EventHandler(this.ztComboBoxTypes_Click);
            #endregion

            #region lblJustifyAnnotation
            this.lblJustifyAnnotation.AllowScrolling = false;
            this.lblJustifyAnnotation.AutosizeHeightToText = false;
            this.lblJustifyAnnotation.AutoSizeToImage = false;
            this.lblJustifyAnnotation.AutosizeWidthToText = false;
            this.lblJustifyAnnotation.BorderThickness = new int[] {
         0,0,0,0};
            this.lblJustifyAnnotation.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextAndImage;
            this.lblJustifyAnnotation.HexBackColor = "#00-00-00";
            this.lblJustifyAnnotation.HexBorderColor = "#A0-A0-A0";
            this.lblJustifyAnnotation.HexDisabledColor = "#C0-C0-C0";
            this.lblJustifyAnnotation.HexForeColor = "#54-54-54";
            this.lblJustifyAnnotation.Image = ((ZTStoredImage)(0));
            this.lblJustifyAnnotation.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblJustifyAnnotation.ImageFromPathFile = "";
            this.lblJustifyAnnotation.ImageNullColor = System.Drawing.Color.White;
            this.lblJustifyAnnotation.Location = new Point(91, 194);
            this.lblJustifyAnnotation.Multiline = true;
            this.lblJustifyAnnotation.Name = "lblJustifyAnnotation";
            this.lblJustifyAnnotation.Size = new System.Drawing.Size(356, 96);
            this.lblJustifyAnnotation.TabIndex = 13;
            this.lblJustifyAnnotation.Text = null;
            this.lblJustifyAnnotation.TextAlign = ((ZTControlText.ContentAlignment)(0));
            this.lblJustifyAnnotation.TextDimension = ((FontDimension)(2));
            this.lblJustifyAnnotation.TextFontName = ZTControlText.FontName.Arial;
            this.lblJustifyAnnotation.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.lblJustifyAnnotation.TextImageSeparator = 0;
            this.lblJustifyAnnotation.Transparent = true;
            this.lblJustifyAnnotation.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoTruncate;
            #endregion
            
            # region HRWJustificationDataUI
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.Controls.Add(lblJustifyAnnotation);
                this.Controls.Add(ztComboBoxTypes);
                this.Controls.Add(btnNext);
                this.Controls.Add(lblType);
                this.Controls.Add(justifyDescription);
                this.Controls.Add(lblJustify);
                this.Controls.Add(breadcrumbsPanel);
                this.Controls.Add(PeriodDataBlock);
                this.Name = "HRWJustificationDataUI";

                this.Controls.SetChildIndex(this.PeriodDataBlock, 0);
                this.Controls.SetChildIndex(this.headerCtrl, 0);
                this.Controls.SetChildIndex(this.lblWindowTitle, 0);
                this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);

                this.Controls.SetChildIndex(this.lblJustify, 0);
                this.Controls.SetChildIndex(this.justifyDescription, 0);
                this.Controls.SetChildIndex(this.lblType, 0);
                this.Controls.SetChildIndex(this.btnNext, 0);
                this.Controls.SetChildIndex(this.ztComboBoxTypes, 0);
                this.Controls.SetChildIndex(this.lblJustifyAnnotation, 0);

                this.headerCtrl.ResumeLayout(false);
                this.ResumeLayout(false);
                #endregion
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Leaves transaction null, so ProcessData on this instance returns false.
        /// </summary>
        public HRWJustificationDataUI()
        {
            InitializeComponent();
        }

        public HRWJustificationDataUI(string language, HRUser user, IxmeTia.HostApplication.HRAppData appData, IxmeTia.Interfaces.HRW.Classes.HRWTransaction transaction) :
            base(language, user, appData)
        {
            InitializeComponent();
            this.btnHeaderSx.Visible = true;
            this.btnHeaderSx.Image = ZTStoredImage.Resource45;
            this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);

            this.transaction = transaction;
            // Owner is null after InitializeComponent and is set to this window only here.
            PeriodDataBlock.Owner = this;
            PeriodDataBlock.Click += new System.EventHandler(this.PeriodDataBlock_Click);
        }

        /// <summary>
        /// Only fixed captions are set here; the description and annotation texts come from the
        /// transaction in ProcessData.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            this.lblJustify.Text = this.GetApplicationStringLocalized("selectedJustification", "Selected justification");

            this.lblType.Text = this.GetApplicationStringLocalized("justificationType", "Type");

            this.btnNext.Text = this.GetApplicationStringLocalized("buttonNext", "Next");
        }

        /// <summary>
        /// Returns false when there is no transaction, no justification list or no allowed type,
        /// and true otherwise; the finally block stops the wait state on every path, including
        /// early returns and exceptions.
        /// </summary>
        public override bool ProcessData()
        {
            this.StartWait(false);

            try
            {
                this.breadcrumbsPanel.ShowBreadcrumbs(4, 6);


                if (transaction == null || transaction.Justifications == null)
                    return false;

                this.justifyDescription.Text = transaction.SelectedJustification.Description;
                this.lblJustifyAnnotation.Text = transaction.SelectedJustification.Annotation;

                LoadTypeIDList();
                if (this.ztComboBoxTypes.Items.Count == 0)
                    return false;

                // An existing DataEntry keeps its dates and times; only its type is reselected in
                // the combo.
                if (transaction.DataEntry != null)
                {
                    this.ztComboBoxTypes.SelectedItem = new HRWTypesComboStruct(transaction.DataEntry.TypeId);
                }
                else
                {
                    // Created before item 0 is selected, so the selection handler, which writes
                    // DataEntry.TypeId, has an object to write to.
                    transaction.DataEntry = new IxmeTia.Interfaces.HRW.Classes.JustifyDataEntry();
                    this.ztComboBoxTypes.SelectedItem = ztComboBoxTypes.Items[0];

                    // Without an anomaly the period is the single SelectedDate with times
                    // untouched; with one, it takes the anomaly's date and its start and end
                    // times.
                    if (transaction.SelectedAnomaly == null)
                    {
                        transaction.DataEntry.DateStart = transaction.SelectedDate;
                        transaction.DataEntry.DateEnd = transaction.SelectedDate;                     
                    }
                    else
                    {
                        transaction.DataEntry.DateStart = transaction.SelectedAnomaly.Date;
                        transaction.DataEntry.DateEnd = transaction.SelectedAnomaly.Date;
                       
                        transaction.DataEntry.TimeStart = transaction.SelectedAnomaly.TimeStart;
                        transaction.DataEntry.TimeEnd = transaction.SelectedAnomaly.TimeEnd;
                    }
                }

                return true;
            }
            finally
            {

                // Runs even after a false return. For example, an existing DataEntry with an empty
                // type list still loads its values into the period block.
                if (transaction != null && transaction.DataEntry != null)
                {
                    this.PeriodDataBlock.SetStartValues(transaction.DataEntry);
                }

                this.StopWait();
            }
        }

        /// <summary>
        /// Any click in the period block restarts the window timeout, as combo clicks and
        /// selections do.
        /// </summary>
        private void PeriodDataBlock_Click(object sender, EventArgs e)
        {
            this.RefreshTimeout();
        }
        
        #endregion

        #region Private Methods
        /// <summary>
        /// Clears first so repeated calls do not duplicate items, then adds one item per allowed
        /// type.
        /// </summary>
        private void LoadTypeIDList()
        {
            ztComboBoxTypes.Items.Clear();
            if (transaction.SelectedAnomaly != null)
            {
                foreach (IxmeTia.Interfaces.HRW.Classes.HRWTypeID idType in IxmeTia.Interfaces.HRW.Classes.HRWRequestTypes.GetAllAllowedRequestTypesByJustificationTypeAndAnomaly(transaction.SelectedJustification.IdType, transaction.SelectedAnomaly))
                    ztComboBoxTypes.Items.Add(new HRWTypesComboStruct(idType));
            }
            else
            {
                foreach (IxmeTia.Interfaces.HRW.Classes.HRWTypeID idType in IxmeTia.Interfaces.HRW.Classes.HRWRequestTypes.GetAllAllowedRequestTypesByJustificationType(transaction.SelectedJustification.IdType))
                    ztComboBoxTypes.Items.Add(new HRWTypesComboStruct(idType));
            }
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            this.RequestNewHRAppWindow(typeof (HRWJustificationListUI), this._language, new object[] {transaction});
        }

        private void btnHeaderSx_Click(object sender, System.EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        /// <summary>
        /// SelectedValue is the item's TypeId through ValueMember; the period block then adapts its
        /// controls to that type.
        /// </summary>
        private void ztComboBoxTypes_SelectionChanged(Control sender, EventArgs e)
        {
            if (ztComboBoxTypes.SelectedItem != null)
            {
                transaction.DataEntry.TypeId = (HRWTypeID)ztComboBoxTypes.SelectedValue; 
                PeriodDataBlock.SetControlBehaviour(transaction.DataEntry.TypeId);
            }

            this.RefreshTimeout();
        }

        /// <summary>
        /// When validation fails, an error is shown and the window stays open. Otherwise the period
        /// is copied into DataEntry, and a type whose behaviour Reason is NoAllowed goes straight
        /// to review while any other type goes to the reason window.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!this.PeriodDataBlock.Validate())
            {
                bool dontShow;
                this.ShowMsgBoxError(this.GetApplicationStringLocalized("quantitiesValidation", "The value of the quantities must be valid!"), out dontShow);
                return;
            }

            this.PeriodDataBlock.FillDataEntry(transaction.DataEntry);
            if (IxmeTia.Interfaces.HRW.Classes.HRWRequestTypes.GetBehaviourByRequestType(transaction.DataEntry.TypeId).Reason == IxmeTia.Interfaces.HRW.Classes.HRWRequestBehaviourReason.NoAllowed)
                this.RequestNewHRAppWindow(typeof(HRWJustificationReviewUI), this._language, new object[] { transaction });
            else
                this.RequestNewHRAppWindow(typeof(HRWJustificationReasonUI), this._language, new object[] { transaction });
        }

        private void ztComboBoxTypes_Click(object sender, EventArgs e)
        {
            this.RefreshTimeout();
        }

        #endregion
    }
}
