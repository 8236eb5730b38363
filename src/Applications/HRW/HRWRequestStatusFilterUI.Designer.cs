using System.Drawing;
using System.Windows.Forms;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HRW
{
    partial class HRWRequestStatusFilterUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.waitingRequestsImage = new ZTControl();
            this.lblWaitingRequests = new ZTControlText();
            this.lblApprovedRequests = new ZTControlText();
            this.approvedRequestsImage = new ZTControl();
            this.lblRejectedRequests = new ZTControlText();
            this.rejectedRequestsImage = new ZTControl();
            this.lblDeletedRequests = new ZTControlText();
            this.deletedRequestsImage = new ZTControl();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.TextAlign = ZTControlText.ContentAlignment.MiddleRight;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new Font("Arial", 10F, FontStyle.Regular);
            // 
            // waitingRequestsImage
            // 
            this.waitingRequestsImage.AllowScrolling = false;
            this.waitingRequestsImage.AutoSizeToImage = false;
            this.waitingRequestsImage.BorderThickness = new int[4];
            this.waitingRequestsImage.HexBackColor = "#00-00-00";
            this.waitingRequestsImage.HexBorderColor = "#A0-A0-A0";
            this.waitingRequestsImage.HexDisabledColor = "#C0-C0-C0";
            this.waitingRequestsImage.Image = ZTStoredImage.None;
            this.waitingRequestsImage.ImageFromPathFile = "";
            this.waitingRequestsImage.ImageNullColor = Color.White;
            this.waitingRequestsImage.Location = new Point(80, 215);
            this.waitingRequestsImage.Name = "waitingRequestsImage";
            this.waitingRequestsImage.Size = new Size(48, 48);
            this.waitingRequestsImage.TabIndex = 3;
            this.waitingRequestsImage.Transparent = false;
            this.waitingRequestsImage.Click += new System.EventHandler(this.waitingRequests_Click);
            // 
            // lblWaitingRequests
            // 
            this.lblWaitingRequests.AllowScrolling = false;
            this.lblWaitingRequests.AutosizeHeightToText = false;
            this.lblWaitingRequests.AutoSizeToImage = false;
            this.lblWaitingRequests.AutosizeWidthToText = false;
            this.lblWaitingRequests.BorderThickness = new int[4];
            this.lblWaitingRequests.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblWaitingRequests.HexBackColor = "#00-00-00";
            this.lblWaitingRequests.HexBorderColor = "#A0-A0-A0";
            this.lblWaitingRequests.HexDisabledColor = "#C0-C0-C0";
            this.lblWaitingRequests.HexForeColor = "#54-54-54";
            this.lblWaitingRequests.Image = ZTStoredImage.None;
            this.lblWaitingRequests.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWaitingRequests.ImageFromPathFile = "";
            this.lblWaitingRequests.ImageNullColor = Color.White;
            this.lblWaitingRequests.Location = new Point(135, 215);
            this.lblWaitingRequests.Multiline = false;
            this.lblWaitingRequests.Name = "lblWaitingRequests";
            this.lblWaitingRequests.Size = new Size(282, 48);
            this.lblWaitingRequests.TabIndex = 4;
            this.lblWaitingRequests.Text = "ztControlText1";
            this.lblWaitingRequests.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblWaitingRequests.TextDimension = FontDimension.Medium;
            this.lblWaitingRequests.TextFontName = ZTControlText.FontName.Arial;
            this.lblWaitingRequests.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblWaitingRequests.TextImageSeparator = 0;
            this.lblWaitingRequests.Transparent = true;
            this.lblWaitingRequests.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.lblWaitingRequests.Click += new System.EventHandler(this.waitingRequests_Click);
            // 
            // lblApprovedRequests
            // 
            this.lblApprovedRequests.AllowScrolling = false;
            this.lblApprovedRequests.AutosizeHeightToText = false;
            this.lblApprovedRequests.AutoSizeToImage = false;
            this.lblApprovedRequests.AutosizeWidthToText = false;
            this.lblApprovedRequests.BorderThickness = new int[4];
            this.lblApprovedRequests.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblApprovedRequests.HexBackColor = "#00-00-00";
            this.lblApprovedRequests.HexBorderColor = "#A0-A0-A0";
            this.lblApprovedRequests.HexDisabledColor = "#C0-C0-C0";
            this.lblApprovedRequests.HexForeColor = "#54-54-54";
            this.lblApprovedRequests.Image = ZTStoredImage.None;
            this.lblApprovedRequests.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblApprovedRequests.ImageFromPathFile = "";
            this.lblApprovedRequests.ImageNullColor = Color.White;
            this.lblApprovedRequests.Location = new Point(135, 289);
            this.lblApprovedRequests.Multiline = false;
            this.lblApprovedRequests.Name = "lblApprovedRequests";
            this.lblApprovedRequests.Size = new Size(282, 48);
            this.lblApprovedRequests.TabIndex = 6;
            this.lblApprovedRequests.Text = "ztControlText1";
            this.lblApprovedRequests.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblApprovedRequests.TextDimension = FontDimension.Medium;
            this.lblApprovedRequests.TextFontName = ZTControlText.FontName.Arial;
            this.lblApprovedRequests.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblApprovedRequests.TextImageSeparator = 0;
            this.lblApprovedRequests.Transparent = true;
            this.lblApprovedRequests.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.lblApprovedRequests.Click += new System.EventHandler(this.approvedRequests_Click);
            // 
            // approvedRequestsImage
            // 
            this.approvedRequestsImage.AllowScrolling = false;
            this.approvedRequestsImage.AutoSizeToImage = false;
            this.approvedRequestsImage.BorderThickness = new int[4];
            this.approvedRequestsImage.HexBackColor = "#00-00-00";
            this.approvedRequestsImage.HexBorderColor = "#A0-A0-A0";
            this.approvedRequestsImage.HexDisabledColor = "#C0-C0-C0";
            this.approvedRequestsImage.Image = ZTStoredImage.None;
            this.approvedRequestsImage.ImageFromPathFile = "";
            this.approvedRequestsImage.ImageNullColor = Color.White;
            this.approvedRequestsImage.Location = new Point(80, 289);
            this.approvedRequestsImage.Name = "approvedRequestsImage";
            this.approvedRequestsImage.Size = new Size(48, 48);
            this.approvedRequestsImage.TabIndex = 5;
            this.approvedRequestsImage.Transparent = false;
            this.approvedRequestsImage.Click += new System.EventHandler(this.approvedRequests_Click);
            // 
            // lblRejectedRequests
            // 
            this.lblRejectedRequests.AllowScrolling = false;
            this.lblRejectedRequests.AutosizeHeightToText = false;
            this.lblRejectedRequests.AutoSizeToImage = false;
            this.lblRejectedRequests.AutosizeWidthToText = false;
            this.lblRejectedRequests.BorderThickness = new int[4];
            this.lblRejectedRequests.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblRejectedRequests.HexBackColor = "#00-00-00";
            this.lblRejectedRequests.HexBorderColor = "#A0-A0-A0";
            this.lblRejectedRequests.HexDisabledColor = "#C0-C0-C0";
            this.lblRejectedRequests.HexForeColor = "#54-54-54";
            this.lblRejectedRequests.Image = ZTStoredImage.None;
            this.lblRejectedRequests.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblRejectedRequests.ImageFromPathFile = "";
            this.lblRejectedRequests.ImageNullColor = Color.White;
            this.lblRejectedRequests.Location = new Point(135, 361);
            this.lblRejectedRequests.Multiline = false;
            this.lblRejectedRequests.Name = "lblRejectedRequests";
            this.lblRejectedRequests.Size = new Size(282, 48);
            this.lblRejectedRequests.TabIndex = 8;
            this.lblRejectedRequests.Text = "ztControlText1";
            this.lblRejectedRequests.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblRejectedRequests.TextDimension = FontDimension.Medium;
            this.lblRejectedRequests.TextFontName = ZTControlText.FontName.Arial;
            this.lblRejectedRequests.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblRejectedRequests.TextImageSeparator = 0;
            this.lblRejectedRequests.Transparent = true;
            this.lblRejectedRequests.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.lblRejectedRequests.Click += new System.EventHandler(this.rejectedRequests_Click);
            // 
            // rejectedRequestsImage
            // 
            this.rejectedRequestsImage.AllowScrolling = false;
            this.rejectedRequestsImage.AutoSizeToImage = false;
            this.rejectedRequestsImage.BorderThickness = new int[4];
            this.rejectedRequestsImage.HexBackColor = "#00-00-00";
            this.rejectedRequestsImage.HexBorderColor = "#A0-A0-A0";
            this.rejectedRequestsImage.HexDisabledColor = "#C0-C0-C0";
            this.rejectedRequestsImage.Image = ZTStoredImage.None;
            this.rejectedRequestsImage.ImageFromPathFile = "";
            this.rejectedRequestsImage.ImageNullColor = Color.White;
            this.rejectedRequestsImage.Location = new Point(80, 361);
            this.rejectedRequestsImage.Name = "rejectedRequestsImage";
            this.rejectedRequestsImage.Size = new Size(48, 48);
            this.rejectedRequestsImage.TabIndex = 7;
            this.rejectedRequestsImage.Transparent = false;
            this.rejectedRequestsImage.Click += new System.EventHandler(this.rejectedRequests_Click);
            // 
            // lblDeletedRequests
            // 
            this.lblDeletedRequests.AllowScrolling = false;
            this.lblDeletedRequests.AutosizeHeightToText = false;
            this.lblDeletedRequests.AutoSizeToImage = false;
            this.lblDeletedRequests.AutosizeWidthToText = false;
            this.lblDeletedRequests.BorderThickness = new int[4];
            this.lblDeletedRequests.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblDeletedRequests.HexBackColor = "#00-00-00";
            this.lblDeletedRequests.HexBorderColor = "#A0-A0-A0";
            this.lblDeletedRequests.HexDisabledColor = "#C0-C0-C0";
            this.lblDeletedRequests.HexForeColor = "#54-54-54";
            this.lblDeletedRequests.Image = ZTStoredImage.None;
            this.lblDeletedRequests.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDeletedRequests.ImageFromPathFile = "";
            this.lblDeletedRequests.ImageNullColor = Color.White;
            this.lblDeletedRequests.Location = new Point(135, 434);
            this.lblDeletedRequests.Multiline = false;
            this.lblDeletedRequests.Name = "lblDeletedRequests";
            this.lblDeletedRequests.Size = new Size(282, 48);
            this.lblDeletedRequests.TabIndex = 10;
            this.lblDeletedRequests.Text = "ztControlText1";
            this.lblDeletedRequests.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDeletedRequests.TextDimension = FontDimension.Medium;
            this.lblDeletedRequests.TextFontName = ZTControlText.FontName.Arial;
            this.lblDeletedRequests.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDeletedRequests.TextImageSeparator = 0;
            this.lblDeletedRequests.Transparent = true;
            this.lblDeletedRequests.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.lblDeletedRequests.Click += new System.EventHandler(this.deletedRequests_Click);
            // 
            // deletedRequestsImage
            // 
            this.deletedRequestsImage.AllowScrolling = false;
            this.deletedRequestsImage.AutoSizeToImage = false;
            this.deletedRequestsImage.BorderThickness = new int[4];
            this.deletedRequestsImage.HexBackColor = "#00-00-00";
            this.deletedRequestsImage.HexBorderColor = "#A0-A0-A0";
            this.deletedRequestsImage.HexDisabledColor = "#C0-C0-C0";
            this.deletedRequestsImage.Image = ZTStoredImage.None;
            this.deletedRequestsImage.ImageFromPathFile = "";
            this.deletedRequestsImage.ImageNullColor = Color.White;
            this.deletedRequestsImage.Location = new Point(80, 434);
            this.deletedRequestsImage.Name = "deletedRequestsImage";
            this.deletedRequestsImage.Size = new Size(48, 48);
            this.deletedRequestsImage.TabIndex = 9;
            this.deletedRequestsImage.Transparent = false;
            this.deletedRequestsImage.Click += new System.EventHandler(this.deletedRequests_Click);
            // 
            // HRWRequestStatusFilterUI
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.lblDeletedRequests);
            this.Controls.Add(this.deletedRequestsImage);
            this.Controls.Add(this.lblRejectedRequests);
            this.Controls.Add(this.rejectedRequestsImage);
            this.Controls.Add(this.lblApprovedRequests);
            this.Controls.Add(this.approvedRequestsImage);
            this.Controls.Add(this.lblWaitingRequests);
            this.Controls.Add(this.waitingRequestsImage);
            this.Name = "HRWRequestStatusFilterUI";
            this.Controls.SetChildIndex(this.waitingRequestsImage, 0);
            this.Controls.SetChildIndex(this.lblWaitingRequests, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.approvedRequestsImage, 0);
            this.Controls.SetChildIndex(this.lblApprovedRequests, 0);
            this.Controls.SetChildIndex(this.rejectedRequestsImage, 0);
            this.Controls.SetChildIndex(this.lblRejectedRequests, 0);
            this.Controls.SetChildIndex(this.deletedRequestsImage, 0);
            this.Controls.SetChildIndex(this.lblDeletedRequests, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ZTControl waitingRequestsImage;
        private ZTControlText lblWaitingRequests;
        private ZTControlText lblApprovedRequests;
        private ZTControl approvedRequestsImage;
        private ZTControlText lblRejectedRequests;
        private ZTControl rejectedRequestsImage;
        private ZTControlText lblDeletedRequests;
        private ZTControl deletedRequestsImage;
    }
}
