/*
 * Shows one anomaly as a list row. Load reveals the marker square and shows the extended
 * description. Clear hides the marker and empties the text.
 */
using System;
using System.Windows.Forms;
using CommonUtilities.BSP;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using ZTUtilities.Queues;
using ZTUtilities.Logging;
using ZTConfiguration;
using ZTTransactions;


namespace IxmeTia.Applications.HRW
{
    public partial class HRWAnomaliesItem : ZTScrollableListItem
    {

        #region constructor

        public HRWAnomaliesItem()
        {
            InitializeComponent();
        }

        #endregion


        #region event handlers

        void HRWAnomaliesItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Other data types leave the row unchanged, including its visibility and text from an
            // earlier load.
            if (e.DataObject is IxmeTia.Interfaces.HRW.Classes.Anomaly)
            {
                this.anomalyImage.Visible = true;
                this.lblType.Text = (e.DataObject as IxmeTia.Interfaces.HRW.Classes.Anomaly).ExtendedDescription;
            }
        }

        void HRWAnomaliesItem_OnClearData(object sender, EventArgs e)
        {
            this.anomalyImage.Visible = false;
            this.lblType.Text = string.Empty;
        }

        #endregion
    }
}
