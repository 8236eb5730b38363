/*
 * Fills a scrollable list row with a completed step's name and formatted description, and empties
 * both labels when the list clears the row. InitializeComponent must run before lblCaption is
 * touched, because it creates the labels and hooks up the load and clear events.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTConfiguration;
using IxmeTia.Interfaces.GTL.Classes;

namespace IxmeTia.Applications.GTL
{
    public partial class GTLTransactionReviewItem
    {
        public GTLTransactionReviewItem()
        {
            InitializeComponent();
            lblCaption.HexForeColor = Configuration.GetValue(SectionDef.GTL, ParamDef.GTL_Caption_ForeColor);
        }

        private void GTLTransactionReviewItem_OnClearData(object sender, EventArgs e)
        {
            lblCaption.Text = string.Empty;
            lblDescription.Text = string.Empty;
        }

        private void GTLTransactionReviewItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            // Data objects of any other type leave both labels showing whatever they held before.
            if (e.DataObject is GTLCompletedStep)
            {
                lblCaption.Text = (e.DataObject as GTLCompletedStep).EntityName;
                lblDescription.Text = (e.DataObject as GTLCompletedStep).FormattedDescEntity;
            }
        }
    }

}
