using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZTGraphicLib.Controls;
using ZTGraphicLib;
using IxmeTia.Interfaces.HM3.Classes;
using ZTUtilities;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using CommonUtilities;

namespace IxmeTia.Applications.HM3
{
    public class HM3SelectCanteen : HM3AppWindow
    {
        private System.ComponentModel.IContainer components;
        private ZTScrollableList canteensScrollableList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.canteensScrollableList = new ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Heading;
            this.lblWindowTitle.Visible = true;
            // 
            // HM3SelectCanteen
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.canteensScrollableList.AllowScrolling = false;
            this.canteensScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Undefined;
            this.canteensScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.canteensScrollableList.ColumnLabels = null;
            this.canteensScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Date;
            this.canteensScrollableList.GroupByField = "";
            this.canteensScrollableList.DefaultGroupFieldFormat = null;
            this.canteensScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.canteensScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.canteensScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
            this.canteensScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Normal;
            this.canteensScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.canteensScrollableList.HeaderHexForeColor = null;
            this.canteensScrollableList.HexBackColor = "#C0-C0-C0";
            this.canteensScrollableList.HexBorderColor = "#A0-A0-A0";
            this.canteensScrollableList.Location = new System.Drawing.Point(32, 196);
            this.canteensScrollableList.Name = "canteensScrollableList";
            this.canteensScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.TouchUpDown;
            this.canteensScrollableList.ShowHeader = false;
            this.canteensScrollableList.Size = new System.Drawing.Size(417, 408);
            this.canteensScrollableList.TabIndex = 6;
            this.canteensScrollableList.Transparent = true;
            this.canteensScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.canteensScrollableList_ItemClicked);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.canteensScrollableList);
            this.Name = "HM3SelectCanteen";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.canteensScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructors
        // Form constructor
        public HM3SelectCanteen()
            : base()
        {
            this.InitializeComponent();
        }
        public HM3SelectCanteen(string language, HRUser user, HRAppData appData, HM3Transaction transaction) : base(language, user, appData, transaction)
        {
            this.InitializeComponent();
        }
        #endregion

        public override void Translate()
        {
            base.Translate();

            lblWindowTitle.Text = GetApplicationStringLocalized("selectCanteen", "Select canteen");
        }

        public override bool ProcessData()
        {
            StartWait();
            try
            {
                this.canteensScrollableList.ClearData();

                if (_transaction.CanteenList != null)
                {
                    this.canteensScrollableList.LoadData(typeof(HM3SelectCanteenItem), _transaction.CanteenList.ToArray());
                }

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        private void canteensScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            if (e.DataObject == null)
            {
                return;
            }
            if (!(e.DataObject is HM3Canteen))
            {
                return;
            }

            HM3Canteen canteen = (HM3Canteen)e.DataObject;

            _transaction.SelectCanteen(this, canteen);
        }
    }
}
