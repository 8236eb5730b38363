namespace IxmeTia.Applications.GTL
{
    partial class GTLTransactionQuantityUI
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblWorkedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            lblDiscardedQuantity = new ZTGraphicLib.Controls.ZTControlText();
            buttonNext = new ZTGraphicLib.Controls.ZTControlText();
            txtWorkedQuantity = new ZTGraphicLib.Controls.ZTValidationTextBox();
            txtDiscardedQuantity = new ZTGraphicLib.Controls.ZTValidationTextBox();
            headerCtrl.SuspendLayout();
            SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            btnHeaderDx2.Click += new System.EventHandler(btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            lblWindowTitle.HexForeColor = "#54-54-54";
            lblWindowTitle.Size = new System.Drawing.Size(465, 65);
            lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            // 
            // headerCtrl
            // 
            headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblWorkedQuantity
            // 
            lblWorkedQuantity.AllowScrolling = false;
            lblWorkedQuantity.AutosizeHeightToText = false;
            lblWorkedQuantity.AutoSizeToImage = false;
            lblWorkedQuantity.AutosizeWidthToText = false;
            lblWorkedQuantity.BorderThickness = new int[]
    {
        0,
        0,
        0,
        0
    };
            lblWorkedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
            lblWorkedQuantity.HexBackColor = "#C0-C0-C0";
            lblWorkedQuantity.HexBorderColor = "#A0-A0-A0";
            lblWorkedQuantity.HexDisabledColor = "#A9-A9-A9";
            lblWorkedQuantity.HexForeColor = "#54-54-54";
            lblWorkedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            lblWorkedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            lblWorkedQuantity.ImageFromPathFile = "";
            lblWorkedQuantity.ImageNullColor = System.Drawing.Color.White;
            lblWorkedQuantity.Location = new System.Drawing.Point(21, 170);
            lblWorkedQuantity.MaxNumberOfLines = 0;
            lblWorkedQuantity.Multiline = false;
            lblWorkedQuantity.Name = "lblWorkedQuantity";
            lblWorkedQuantity.Size = new System.Drawing.Size(414, 92);
            lblWorkedQuantity.TabIndex = 3;
            lblWorkedQuantity.Text = "Worked";
            lblWorkedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            lblWorkedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Standard;
            lblWorkedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_bd;
            lblWorkedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            lblWorkedQuantity.TextImageSeparator = 20;
            lblWorkedQuantity.Transparent = true;
            lblWorkedQuantity.Visible = false;
            lblWorkedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblDiscardedQuantity
            // 
            lblDiscardedQuantity.AllowScrolling = false;
            lblDiscardedQuantity.AutosizeHeightToText = false;
            lblDiscardedQuantity.AutoSizeToImage = false;
            lblDiscardedQuantity.AutosizeWidthToText = false;
            lblDiscardedQuantity.BorderThickness = new int[]
    {
        0,
        0,
        0,
        0
    };
            lblDiscardedQuantity.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
            lblDiscardedQuantity.HexBackColor = "#C0-C0-C0";
            lblDiscardedQuantity.HexBorderColor = "#A0-A0-A0";
            lblDiscardedQuantity.HexDisabledColor = "#A9-A9-A9";
            lblDiscardedQuantity.HexForeColor = "#54-54-54";
            lblDiscardedQuantity.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            lblDiscardedQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            lblDiscardedQuantity.ImageFromPathFile = "";
            lblDiscardedQuantity.ImageNullColor = System.Drawing.Color.White;
            lblDiscardedQuantity.Location = new System.Drawing.Point(21, 318);
            lblDiscardedQuantity.MaxNumberOfLines = 0;
            lblDiscardedQuantity.Multiline = false;
            lblDiscardedQuantity.Name = "lblDiscardedQuantity";
            lblDiscardedQuantity.Size = new System.Drawing.Size(414, 92);
            lblDiscardedQuantity.TabIndex = 4;
            lblDiscardedQuantity.Text = "Discarded";
            lblDiscardedQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            lblDiscardedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Standard;
            lblDiscardedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_bd;
            lblDiscardedQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            lblDiscardedQuantity.TextImageSeparator = 20;
            lblDiscardedQuantity.Transparent = true;
            lblDiscardedQuantity.Visible = false;
            lblDiscardedQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // buttonNext
            // 
            buttonNext.AllowScrolling = false;
            buttonNext.AutosizeHeightToText = false;
            buttonNext.AutoSizeToImage = false;
            buttonNext.AutosizeWidthToText = false;
            buttonNext.BorderThickness = new int[]
    {
        0,
        0,
        0,
        0
    };
            buttonNext.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Label;
            buttonNext.HexBackColor = "#D7-D7-D7";
            buttonNext.HexBorderColor = "#A0-A0-A0";
            buttonNext.HexDisabledColor = "#A9-A9-A9";
            buttonNext.HexForeColor = "#54-54-54";
            buttonNext.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            buttonNext.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            buttonNext.ImageFromPathFile = "";
            buttonNext.ImageNullColor = System.Drawing.Color.White;
            buttonNext.Location = new System.Drawing.Point(56, 583);
            buttonNext.MaxNumberOfLines = 0;
            buttonNext.Multiline = false;
            buttonNext.Name = "buttonNext";
            buttonNext.Size = new System.Drawing.Size(355, 72);
            buttonNext.TabIndex = 12;
            buttonNext.Text = null;
            buttonNext.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            buttonNext.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            buttonNext.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_bd;
            buttonNext.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            buttonNext.TextImageSeparator = 0;
            buttonNext.Transparent = false;
            buttonNext.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            buttonNext.Click += new System.EventHandler(buttonNext_Click);
            // 
            // txtWorkedQuantity
            // 
            txtWorkedQuantity.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric_Grid;
            txtWorkedQuantity.HexBackColor = "#FF-FF-FF";
            txtWorkedQuantity.HexDisabledBackColor = "#DD-DD-DD";
            txtWorkedQuantity.HexForeColor = "#54-54-54";
            txtWorkedQuantity.HexNotValidatedColor = "#FF-00-00";
            txtWorkedQuantity.Location = new System.Drawing.Point(0, 271);
            txtWorkedQuantity.Name = "txtWorkedQuantity";
            txtWorkedQuantity.Size = new System.Drawing.Size(467, 40);
            txtWorkedQuantity.TabIndex = 37;
            txtWorkedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            txtWorkedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_bd;
            txtWorkedQuantity.UseRegexAsMask = true;
            txtWorkedQuantity.ValidationRegularExpression = "^([0-9]{0,7})((\\.|\\,)[0-9]{0,2})?$";
            txtWorkedQuantity.Visible = false;
            txtWorkedQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(txtWorkedQuantity_KeyDown);
            // 
            // txtDiscardedQuantity
            // 
            txtDiscardedQuantity.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric_Grid;
            txtDiscardedQuantity.HexBackColor = "#FF-FF-FF";
            txtDiscardedQuantity.HexDisabledBackColor = "#DD-DD-DD";
            txtDiscardedQuantity.HexForeColor = "#54-54-54";
            txtDiscardedQuantity.HexNotValidatedColor = "#FF-00-00";
            txtDiscardedQuantity.Location = new System.Drawing.Point(0, 459);
            txtDiscardedQuantity.Name = "txtDiscardedQuantity";
            txtDiscardedQuantity.Size = new System.Drawing.Size(467, 40);
            txtDiscardedQuantity.TabIndex = 38;
            txtDiscardedQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            txtDiscardedQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial_bd;
            txtDiscardedQuantity.UseRegexAsMask = true;
            txtDiscardedQuantity.ValidationRegularExpression = "^([0-9]{0,7})((\\.|\\,)[0-9]{0,2})?$";
            txtDiscardedQuantity.Visible = false;
            txtDiscardedQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDiscardedQuantity_KeyDown);
            // 
            // GTLTransactionQuantityUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(txtDiscardedQuantity);
            Controls.Add(txtWorkedQuantity);
            Controls.Add(buttonNext);
            Controls.Add(lblDiscardedQuantity);
            Controls.Add(lblWorkedQuantity);
            Name = "GTLTransactionQuantityUI";
            Size = new System.Drawing.Size(468, 713);
            Controls.SetChildIndex(lblWorkedQuantity, 0);
            Controls.SetChildIndex(headerCtrl, 0);
            Controls.SetChildIndex(lblWindowTitle, 0);
            Controls.SetChildIndex(lblDiscardedQuantity, 0);
            Controls.SetChildIndex(buttonNext, 0);
            Controls.SetChildIndex(txtWorkedQuantity, 0);
            Controls.SetChildIndex(txtDiscardedQuantity, 0);
            headerCtrl.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private ZTGraphicLib.Controls.ZTControlText lblWorkedQuantity;
        private ZTGraphicLib.Controls.ZTControlText lblDiscardedQuantity;
        private ZTGraphicLib.Controls.ZTControlText buttonNext;
        private ZTGraphicLib.Controls.ZTValidationTextBox txtWorkedQuantity;
        private ZTGraphicLib.Controls.ZTValidationTextBox txtDiscardedQuantity;
    }
}
