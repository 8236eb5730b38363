/*
 * Shows a bar chart of the monthly history of one counter, the one passed in as the clicked entry.
 * The data constructor stores the full totalizer set and the clicked entry. ProcessData filters
 * that set by the clicked entry's description, keeps the newest months and highlights the clicked
 * month. The header buttons leave the chart, either to HRWCountersUI with the same data and month
 * or to the main menu. ProcessData reads both stored fields, so it needs the five-argument
 * constructor; the parameterless one only builds the controls.
 */
namespace IxmeTia.Applications.HRW
{
    #region Usings
    using System.Collections.Generic;
    using System.Linq;
    using IxmeTia.HostApplication;
    using IxmeTia.Interfaces.HRW.Classes;
    using ZTConfiguration;
    using ZTGraphicLib.Controls;
    using ZTGraphicLib.GraphicsObjects;
    using ZTTransactions.Classes;
    #endregion

    public class HRWCountersHistoryUI : HRAppWindow
    {
        #region Constants
        /// <summary>
        /// Bar colour for the month equal to the clicked counter's month; every other bar gets
        /// HEX_NOT_SELECTED_COLOR.
        /// </summary>
        private const string HEX_SELECTED_COLOR = "#FF-C9-0D";
        private const string HEX_NOT_SELECTED_COLOR = "#1B-A0-E2";

        /// <summary>
        /// Upper bound on bars shown; matching months older than the newest six are dropped.
        /// </summary>
        private const int MAX_BARS_TO_DISPLAY = 6;
        #endregion
        #region Private fields
        private System.ComponentModel.IContainer components;
        private ZTBarChart barChart;
        private ZTControlText lblCounterDesc;
        private TotalizersJson countersJson;
        private Totalizer clickedCounter;
        #endregion

        #region IDisposable
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.barChart = new ZTBarChart();
            this.lblCounterDesc = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // barChart
            // 
            this.barChart.AllowScrolling = false;
            this.barChart.BackgroundImage = ((ZTStoredImage)(0));
            this.barChart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.barChart.Data = null;
            this.barChart.HexBackColor = "#C0-C0-C0";
            this.barChart.HexBorderColor = "#A0-A0-A0";
            this.barChart.HexForeColor = "#69-69-69";
            this.barChart.LabelTextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension8;
            this.barChart.Location = new System.Drawing.Point(12, 241);
            this.barChart.Name = "barChart";
            this.barChart.Size = new System.Drawing.Size(443, 530);
            this.barChart.TabIndex = 3;
            this.barChart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.FontAwesome;
            this.barChart.Transparent = true;
            // 
            // lblCounterDesc
            // 
            this.lblCounterDesc.AllowScrolling = false;
            this.lblCounterDesc.AutosizeHeightToText = false;
            this.lblCounterDesc.AutoSizeToImage = false;
            this.lblCounterDesc.AutosizeWidthToText = false;
            this.lblCounterDesc.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCounterDesc.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.OnlyText;
            this.lblCounterDesc.HexBackColor = "#00-00-00";
            this.lblCounterDesc.HexBorderColor = "#A0-A0-A0";
            this.lblCounterDesc.HexDisabledColor = "#C0-C0-C0";
            this.lblCounterDesc.HexForeColor = "#00-00-00";
            this.lblCounterDesc.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblCounterDesc.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCounterDesc.ImageFromPathFile = "";
            this.lblCounterDesc.ImageNullColor = System.Drawing.Color.White;
            this.lblCounterDesc.Location = new System.Drawing.Point(36, 193);
            this.lblCounterDesc.Multiline = true;
            this.lblCounterDesc.Name = "lblCounterDesc";
            this.lblCounterDesc.Size = new System.Drawing.Size(416, 52);
            this.lblCounterDesc.TabIndex = 4;
            this.lblCounterDesc.Text = "ztControlText1";
            this.lblCounterDesc.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCounterDesc.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension24;
            this.lblCounterDesc.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Ubuntu;
            this.lblCounterDesc.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageAboveText;
            this.lblCounterDesc.TextImageSeparator = 0;
            this.lblCounterDesc.Transparent = true;
            this.lblCounterDesc.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordBreak;
            // 
            // HRWCountersHistoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblCounterDesc);
            this.Controls.Add(this.barChart);
            this.Name = "HRWCountersHistoryUI";
            this.Controls.SetChildIndex(this.barChart, 0);
            this.Controls.SetChildIndex(this.lblCounterDesc, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public HRWCountersHistoryUI()
        {
            InitializeComponent();
        }

        public HRWCountersHistoryUI(string language, HRUser user, HRAppData appData, TotalizersJson countersJson, Totalizer clickedCounter) : base(language, user, appData)
        {
            InitializeComponent();

            //Init header
            this.btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Home;
            // Only this constructor wires the left header button, so a window built with the
            // parameterless constructor has no handler for it.
            btnHeaderSx.Click += new System.EventHandler(btnHeaderSx_Click);

            this.countersJson = countersJson;
            this.clickedCounter = clickedCounter;
            // The description text takes the warning colour configured in the main layout section.
            lblCounterDesc.HexForeColor = Configuration.GetValue(SectionDef.MAIN_LAYOUT, ParamDef.HEX_WARNING_COLOR);
            lblCounterDesc.Text = clickedCounter.Description;
        }

        #region HRAppWindow impl
        public override void Translate()
        {
            this.lblWindowTitle.Text = GetApplicationStringLocalized("counterChart", "Counter chart");
        }

        public override bool ProcessData()
        {
            StartWait(false);

            try
            {
                List<BarData> barsData = new List<BarData>();
                
                // Sorting newest first and taking MAX_BARS_TO_DISPLAY keeps the latest months, and
                // Reverse then lays them out oldest to newest from left to right. With nine
                // matching months, only the last six appear, the oldest of those first.
                foreach (Totalizer c in countersJson.Totalizers.Where(c => c.Description == clickedCounter.Description)
                    .OrderByDescending(c => c.YearMonth.FirstDay).Take(MAX_BARS_TO_DISPLAY).Reverse())
                {
                    BarData bar = new BarData();
                    bar.Value = (double)c.Value;
                    bar.Description = c.YearMonth.ToString("MM/YYYY");
                    bar.DescriptionFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Dimension10;
                    //Mark clicked counter different from all others in the chart
                    if (c.YearMonth == clickedCounter.YearMonth)
                    {
                        bar.HexColor = HEX_SELECTED_COLOR;
                    }
                    else
                    {
                        bar.HexColor = HEX_NOT_SELECTED_COLOR;
                    }
                    barsData.Add(bar);
                }
                barChart.Data = barsData;

                // Returns false when no totalizer shares the clicked description, which leaves the
                // chart with no bars.
                return barsData.Count > 0;
            }
            finally
            {
                // Runs even if building the bars throws, so the wait state started above is always
                // ended.
                StopWait();
            }
        }
        #endregion

        #region Callbacks
        private void btnHeaderDx2_Click(object sender, System.EventArgs e)
        {
            // Opens the counters window again with the same totalizer data and the clicked
            // counter's month.
            base.RequestNewHRAppWindow(typeof(HRWCountersUI), _language, countersJson, clickedCounter.YearMonth);
        }

        private void btnHeaderSx_Click(object sender, System.EventArgs e)
        {
            base.RequestNewMainMenuWindow();
        }
        #endregion
    }
}
