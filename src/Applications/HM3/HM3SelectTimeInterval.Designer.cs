using System;

namespace IxmeTia.Applications.HM3
{
    public class HM3SelectTimeInterval : HM3AppWindow
    {
        private System.ComponentModel.IContainer components;
        private ZTGraphicLib.Controls.ZTScrollableList timeIntervalsScrollableList;
        private ZTGraphicLib.Controls.ZTControlText btnOtherDate;
        private ZTGraphicLib.Controls.ZTControlText btnOtherCanteen;

        public HM3SelectTimeInterval()
        {
            InitializeComponent();
        }

        public HM3SelectTimeInterval(string language, ZTTransactions.Classes.HRUser user, IxmeTia.HostApplication.HRAppData appData, IxmeTia.Interfaces.HM3.Classes.HM3Transaction transaction)
            : base(language, user, appData, transaction)
        {
            InitializeComponent();
        }

        public override void Translate()
        {
            base.Translate();

            btnOtherDate.Text = this.GetApplicationStringLocalized("btnOtherDate", "Change date");
            btnOtherCanteen.Text = this.GetApplicationStringLocalized("btnOtherCanteen", "Change canteen");
        }

        public override bool ProcessData()
        {
            StartWait(false);
            try
            {
                this.lblWindowTitle.Text = base._transaction.SelectedCanteen.Description;
                
                this.btnOtherDate.Visible = base._transaction.CanSelectNextDates();
                this.btnOtherCanteen.Visible = base._transaction.CanSelectCanteen();
                
                this.timeIntervalsScrollableList.ClearData();
                if (base._transaction.MenuTimeIntervals != null)
                {
                    this.timeIntervalsScrollableList.LoadData(typeof(HM3SelectTimeIntervalItem), base._transaction.MenuTimeIntervals.ToArray());
                }

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void timeIntervalsScrollableList_ItemClicked(ZTGraphicLib.Controls.ZTScrollableList sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {            
            if (e.DataObject == null)
                return;

            if (!(e.DataObject is IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval))
                return;

            IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval item = (IxmeTia.Interfaces.HM3.Classes.HM3MenuTimeInterval)e.DataObject;
            base._transaction.SelectTimeInterval(this, item.datetime);
        }

        private void btnOtherDate_Click(object sender, EventArgs e)
        {
            base._transaction.GoToNextDatesSelection(this);
        }

        private void btnOtherCanteen_Click(object sender, EventArgs e)
        {
            base._transaction.GoToCanteenSelection(this);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.timeIntervalsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.btnOtherDate = new ZTGraphicLib.Controls.ZTControlText();
            this.btnOtherCanteen = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H2;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // timeIntervalsScrollableList
            // 
            this.timeIntervalsScrollableList.AllowScrolling = false;
            this.timeIntervalsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
            this.timeIntervalsScrollableList.BorderThickness = new int[4];
            this.timeIntervalsScrollableList.ColumnLabels = null;
            this.timeIntervalsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.timeIntervalsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Date;
            this.timeIntervalsScrollableList.DefaultGroupFieldFormat = null;
            this.timeIntervalsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H4;
            this.timeIntervalsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Gotham;
            this.timeIntervalsScrollableList.GroupByField = "";
            this.timeIntervalsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H1;
            this.timeIntervalsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.timeIntervalsScrollableList.HeaderHexForeColor = null;
            this.timeIntervalsScrollableList.HexBackColor = "#C0-C0-C0";
            this.timeIntervalsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.timeIntervalsScrollableList.Location = new System.Drawing.Point(34, 173);
            this.timeIntervalsScrollableList.Name = "timeIntervalsScrollableList";
            this.timeIntervalsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Dragging;
            this.timeIntervalsScrollableList.ShowHeader = false;
            this.timeIntervalsScrollableList.Size = new System.Drawing.Size(417, 408);
            this.timeIntervalsScrollableList.TabIndex = 3;
            this.timeIntervalsScrollableList.Transparent = true;
            this.timeIntervalsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.timeIntervalsScrollableList_ItemClicked);
            // 
            // btnOtherDate
            // 
            this.btnOtherDate.AllowScrolling = false;
            this.btnOtherDate.AutosizeHeightToText = false;
            this.btnOtherDate.AutoSizeToImage = false;
            this.btnOtherDate.AutosizeWidthToText = false;
            this.btnOtherDate.BorderThickness = new int[4];
            this.btnOtherDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.UserDefined;
            this.btnOtherDate.HexBackColor = "#D7-D7-D7";
            this.btnOtherDate.HexBorderColor = "#A0-A0-A0";
            this.btnOtherDate.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherDate.HexForeColor = "#54-54-54";
            this.btnOtherDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
            this.btnOtherDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherDate.ImageFromPathFile = "";
            this.btnOtherDate.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherDate.Location = new System.Drawing.Point(34, 694);
            this.btnOtherDate.Multiline = false;
            this.btnOtherDate.Name = "btnOtherDate";
            this.btnOtherDate.Size = new System.Drawing.Size(205, 72);
            this.btnOtherDate.TabIndex = 6;
            this.btnOtherDate.Text = "ztButton1";
            this.btnOtherDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H4;
            this.btnOtherDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Gotham;
            this.btnOtherDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherDate.TextImageSeparator = 0;
            this.btnOtherDate.Transparent = false;
            this.btnOtherDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnOtherDate.Click += new System.EventHandler(this.btnOtherDate_Click);
            // 
            // btnOtherCanteen
            // 
            this.btnOtherCanteen.AllowScrolling = false;
            this.btnOtherCanteen.AutosizeHeightToText = false;
            this.btnOtherCanteen.AutoSizeToImage = false;
            this.btnOtherCanteen.AutosizeWidthToText = false;
            this.btnOtherCanteen.BorderThickness = new int[4];
            this.btnOtherCanteen.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.UserDefined;
            this.btnOtherCanteen.HexBackColor = "#D7-D7-D7";
            this.btnOtherCanteen.HexBorderColor = "#A0-A0-A0";
            this.btnOtherCanteen.HexDisabledColor = "#A9-A9-A9";
            this.btnOtherCanteen.HexForeColor = "#54-54-54";
            this.btnOtherCanteen.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
            this.btnOtherCanteen.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnOtherCanteen.ImageFromPathFile = "";
            this.btnOtherCanteen.ImageNullColor = System.Drawing.Color.White;
            this.btnOtherCanteen.Location = new System.Drawing.Point(246, 694);
            this.btnOtherCanteen.Multiline = false;
            this.btnOtherCanteen.Name = "btnOtherCanteen";
            this.btnOtherCanteen.Size = new System.Drawing.Size(205, 72);
            this.btnOtherCanteen.TabIndex = 7;
            this.btnOtherCanteen.Text = "ztButton1";
            this.btnOtherCanteen.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnOtherCanteen.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H4;
            this.btnOtherCanteen.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Gotham;
            this.btnOtherCanteen.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnOtherCanteen.TextImageSeparator = 0;
            this.btnOtherCanteen.Transparent = false;
            this.btnOtherCanteen.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnOtherCanteen.Click += new System.EventHandler(this.btnOtherCanteen_Click);
            // 
            // HM3SelectTimeInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnOtherCanteen);
            this.Controls.Add(this.btnOtherDate);
            this.Controls.Add(this.timeIntervalsScrollableList);
            this.Name = "HM3SelectTimeInterval";
            this.Controls.SetChildIndex(this.timeIntervalsScrollableList, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnOtherDate, 0);
            this.Controls.SetChildIndex(this.btnOtherCanteen, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
