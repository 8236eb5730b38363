using CommonUtilities.OS;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.Config
{
    partial class LicensesUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKey = new ZTGraphicLib.Controls.ZTTextBox();
            this.lblModules = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // btnHeaderDx1
            // 
            this.btnHeaderDx1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Save;
            this.btnHeaderDx1.Visible = true;
            this.btnHeaderDx1.Click += new System.EventHandler(this.btnHeaderDx1_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtKey
            // 
            this.txtKey.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Alphanumeric;
            this.txtKey.HexBackColor = "#FF-FF-FF";
            this.txtKey.HexDisabledBackColor = "#C0-C0-C0";
            this.txtKey.HexForeColor = "#00-00-00";
            this.txtKey.Location = new System.Drawing.Point(15, 168);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(452, 40);
            this.txtKey.TabIndex = 4;
            this.txtKey.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.txtKey.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            // 
            // lblModules
            // 
            this.lblModules.AllowScrolling = false;
            this.lblModules.AutosizeHeightToText = false;
            this.lblModules.AutoSizeToImage = false;
            this.lblModules.AutosizeWidthToText = false;
            this.lblModules.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblModules.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblModules.HexBackColor = "#00-00-00";
            this.lblModules.HexBorderColor = "#A0-A0-A0";
            this.lblModules.HexDisabledColor = "#C0-C0-C0";
            this.lblModules.HexForeColor = "#54-54-54";
            this.lblModules.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblModules.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblModules.ImageFromPathFile = "";
            this.lblModules.ImageNullColor = System.Drawing.Color.White;
            this.lblModules.Location = new System.Drawing.Point(15, 232);
            this.lblModules.Multiline = true;
            this.lblModules.Name = "lblModules";
            this.lblModules.Size = new System.Drawing.Size(452, 553);
            this.lblModules.TabIndex = 6;
            this.lblModules.Text = null;
            this.lblModules.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblModules.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Normal;
            this.lblModules.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblModules.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblModules.TextImageSeparator = 0;
            this.lblModules.Transparent = true;
            this.lblModules.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WordWrap;
            this.lblModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblModules_MouseDown);
            // 
            // LicensesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblModules);
            this.Controls.Add(this.txtKey);
            this.Name = "LicensesUI";
            this.Load += new System.EventHandler(this.LicensesUI_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LicensesUI_KeyDown);
            this.Controls.SetChildIndex(this.txtKey, 0);
            this.Controls.SetChildIndex(this.lblModules, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ZTGraphicLib.Controls.ZTTextBox txtKey;
        private ZTGraphicLib.Controls.ZTControlText lblModules;
    }
}
