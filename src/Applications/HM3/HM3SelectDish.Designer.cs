namespace IxmeTia.Applications.HM3
{
    public partial class HM3SelectDish : HM3AppWindow
    {
        private System.ComponentModel.IContainer components;
        private ZTGraphicLib.Controls.ZTScrollableList dishesScrollableList;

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
            this.dishesScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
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
            // dishesScrollableList
            // 
            this.dishesScrollableList.AllowScrolling = false;
            this.dishesScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.none;
            this.dishesScrollableList.BorderThickness = new int[4];
            this.dishesScrollableList.ColumnLabels = null;
            this.dishesScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
            this.dishesScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Date;
            this.dishesScrollableList.DefaultGroupFieldFormat = null;
            this.dishesScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H4;
            this.dishesScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Gotham;
            this.dishesScrollableList.GroupByField = "";
            this.dishesScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.H1;
            this.dishesScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.dishesScrollableList.HeaderHexForeColor = null;
            this.dishesScrollableList.HexBackColor = "#C0-C0-C0";
            this.dishesScrollableList.HexBorderColor = "#A0-A0-A0";
            this.dishesScrollableList.Location = new System.Drawing.Point(29, 238);
            this.dishesScrollableList.Name = "dishesScrollableList";
            this.dishesScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Dragging;
            this.dishesScrollableList.ShowHeader = false;
            this.dishesScrollableList.Size = new System.Drawing.Size(417, 408);
            this.dishesScrollableList.TabIndex = 7;
            this.dishesScrollableList.Transparent = true;
            this.dishesScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.dishesScrollableList_ItemClicked);
            // 
            // HM3SelectDish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dishesScrollableList);
            this.Name = "HM3SelectDish";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.dishesScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
