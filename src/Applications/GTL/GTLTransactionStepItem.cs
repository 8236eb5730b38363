/*
 * Shows one transaction step in a scrollable list row using two controls at different positions
 * that hold the same text: a single-line one and a word-wrapping multiline one. On load, the row's
 * selection state picks the checkmark image and border, the step description goes into both
 * controls, and the wrapped control's line count decides which of the two is shown. Clearing
 * blanks both texts and images and hides both controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.GTL.Classes;

namespace IxmeTia.Applications.GTL
{
    public partial class GTLTransactionStepItem : ZTScrollableListItem
    {

        #region Initialization

        public GTLTransactionStepItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void GTLTransactionStepItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
        {
            if (e.DataObject is GTLEntity)
            {
                GTLEntity entity = e.DataObject as GTLEntity;
                // Selected rows get the active checkmark and a 1-pixel border on all four sides;
                // unselected rows get the disabled checkmark and no border.
                if (sender.isSelected == true)
                {
                    this.gtlStepDetails1.Image = ZTStoredImage.checkMark12;
                    this.gtlStepDetails2.Image = ZTStoredImage.checkMark12;
                    this.gtlStepDetails1.BorderThickness = new int[] { 1, 1, 1, 1 };
                    this.gtlStepDetails2.BorderThickness = new int[] { 1, 1, 1, 1 };
                }
                else
                {
                    this.gtlStepDetails1.Image = ZTStoredImage.checkMark12Disabled;
                    this.gtlStepDetails2.Image = ZTStoredImage.checkMark12Disabled;
                    this.gtlStepDetails1.BorderThickness = new int[] { 0, 0, 0, 0 };
                    this.gtlStepDetails2.BorderThickness = new int[] { 0, 0, 0, 0 };
                }
                // The text is set on the wrapping control first because its NumberOfLines drives
                // the visibility choice below; the single-line control then takes the same text.
                this.gtlStepDetails2.Text = entity.FormattedDescEntity;
                this.gtlStepDetails1.Text = this.gtlStepDetails2.Text;
                // For example, a description that wraps to 3 lines shows only the multiline
                // control, and one that fits on 1 line shows only the single-line control. With 0
                // lines neither branch runs, so visibility stays as it was.
                if(this.gtlStepDetails2.NumberOfLines > 1)
                {
                    this.gtlStepDetails1.Visible = false;
                    this.gtlStepDetails2.Visible = true;
                }
                else if (this.gtlStepDetails2.NumberOfLines == 1)
                {
                    this.gtlStepDetails2.Visible = false;
                    this.gtlStepDetails1.Visible = true;
                }

            }            
        }

        private void GTLTransactionStepItem_OnClearData(object sender, EventArgs e)
        {
            this.gtlStepDetails1.Text = string.Empty;
            this.gtlStepDetails2.Text = string.Empty;
            this.gtlStepDetails1.Image = ZTStoredImage.NONE;
            this.gtlStepDetails2.Image = ZTStoredImage.NONE;
            // Both controls start hidden, so after a clear only a later load makes one of them
            // visible.
            this.gtlStepDetails1.Visible = false;
            this.gtlStepDetails2.Visible = false;            
        }
        #endregion
    }
}
