/*
 * Shows a modal, borderless message dialog with a title, wrapped message text and up to three
 * buttons, reached through the static DisplayPersistent and DisplayWithTimeout methods. The
 * constructor only stores the caption, text, button set and close-button choice, and all layout
 * waits for OnLoad. OnLoad sizes the form to the text, centers it, shows only the buttons the set
 * needs and maps each button to a DialogResult. Each click copies its button's mapped result into
 * DialogResult and calls StopTimeout, so the three result fields written in OnLoad are the state
 * shared between loading and clicking.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZTConfiguration;
using ZTTransactions;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;
using CommonUtilities.Localization;
using System.Threading;

namespace IxmeTia.HostApplication
{
    public class ZTMessageBox : ZTDialogBox
    {
        /// <summary>
        /// Result each button returns; all stay None until OnLoad maps the chosen button set, and a
        /// hidden button keeps None.
        /// </summary>
        DialogResult _btn1Dialog = DialogResult.None;
        DialogResult _btn2Dialog = DialogResult.None;
        DialogResult _btn3Dialog = DialogResult.None;

        MessageBoxButtons _buttons;
        bool _showCloseButton;

        string _caption;
        string _text;


        #region Constructors

        public ZTMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments, because the labels and buttons are filled in OnLoad; the
        /// theme line color is read from the workstation configuration.
        /// </summary>
        public ZTMessageBox(string caption, string text, MessageBoxButtons buttons, bool showCloseFormBtn, int countdown)
        {
            InitializeComponent();

            this._showCloseButton = showCloseFormBtn;
            _buttons = buttons;
            _caption = caption;
            _text = text;

            themeLine.HexBackColor = ZTConfiguration.Configuration.GetValue(SectionDef.Paths, ParamDef.WorkstationThemeColor1hex);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Lets lblText grow or shrink to fit the message, then moves the form bottom and all three
        /// buttons by the same delta. Example: a label of 207 that grows to 257 gives a delta of
        /// 50, so the form gets 50 taller and the buttons move from top 300 to 350; a shorter text
        /// gives a negative delta.
        /// </summary>
        private void SetTextAndResize()
        {
            int originalHeight = lblText.Height;
            int countHeight = 0;

            lblText.AutosizeHeightToText = true;
            lblText.Text = _text;

            countHeight = lblText.Height - originalHeight;

            this.Height += countHeight;

            btn1.Top += countHeight;
            btn2.Top += countHeight;
            btn3.Top += countHeight;
        }

        #endregion


        #region ZRecordBox Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            btnClose.Visible = this._showCloseButton;

            lblTitle.Text = _caption;
            
            // Resizing runs before centering, so the form is centered with its final height.
            SetTextAndResize();

            BaseControlsUtility.BringControlToScreenCenter(this);

            // AbortRetryIgnore and YesNoCancel fall to the default branch and show all three
            // buttons; only the visible buttons are passed to be centered horizontally.
            switch(_buttons)
            {
                case MessageBoxButtons.OK:
                    btn1.Visible = true;
                    btn2.Visible = false;
                    btn3.Visible = false;
                    BaseControlsUtility.BringControlsSetHorizontallyToCenter(this, 6, btn1);
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                case MessageBoxButtons.YesNo:
                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = false;
                    BaseControlsUtility.BringControlsSetHorizontallyToCenter(this, 6, btn1, btn2);
                    break;
                default:
                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = true;
                    BaseControlsUtility.BringControlsSetHorizontallyToCenter(this, 6, btn1, btn2, btn3);
                    break;
            }

            // Maps buttons to results left to right; any button this set leaves unused gets None.
            switch (_buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    _btn1Dialog = DialogResult.Abort;
                    _btn2Dialog = DialogResult.Retry;
                    _btn3Dialog = DialogResult.Ignore;
                    break;
                case MessageBoxButtons.OK:
                    _btn1Dialog = DialogResult.OK;
                    _btn2Dialog = DialogResult.None;
                    _btn3Dialog = DialogResult.None;
                    break;
                case MessageBoxButtons.OKCancel:
                    _btn1Dialog = DialogResult.OK;
                    _btn2Dialog = DialogResult.Cancel;
                    _btn3Dialog = DialogResult.None;
                    break;
                case MessageBoxButtons.RetryCancel:
                    _btn1Dialog = DialogResult.Retry;
                    _btn2Dialog = DialogResult.Cancel;
                    _btn3Dialog = DialogResult.None;
                    break;
                case MessageBoxButtons.YesNo:
                    _btn1Dialog = DialogResult.Yes;
                    _btn2Dialog = DialogResult.No;
                    _btn3Dialog = DialogResult.None;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    _btn1Dialog = DialogResult.Yes;
                    _btn2Dialog = DialogResult.No;
                    _btn3Dialog = DialogResult.Cancel;
                    break;
            }

            // The result's name is passed twice, as the key in the MessageBox section and as the
            // last argument, so hidden buttons are looked up under None.
            btn1.Text = Localize.GetStringLocalized("MessageBox", _btn1Dialog.ToString(), _btn1Dialog.ToString());
            btn2.Text = Localize.GetStringLocalized("MessageBox", _btn2Dialog.ToString(), _btn2Dialog.ToString());
            btn3.Text = Localize.GetStringLocalized("MessageBox", _btn3Dialog.ToString(), _btn3Dialog.ToString());
        }

        #endregion

        /// <summary>
        /// Hands back the result mapped in OnLoad and stops the countdown so it cannot finish after
        /// a choice.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            this.DialogResult = _btn1Dialog;
            StopTimeout();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            this.DialogResult = _btn2Dialog;
            StopTimeout();
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            this.DialogResult = _btn3Dialog;
            StopTimeout();
        }

        /// <summary>
        /// Setting DialogResult to None does not end a modal form by itself, so Close is called
        /// explicitly; the caller sees None.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.None;
            StopTimeout();
            Close();
        }

        #region Display Method

        /// <summary>
        /// Builds a fresh box for each call with the close button hidden and passes the timeout to
        /// ShowDialog.
        /// </summary>
        protected static ZTDialogResult Display(ZTBaseWindow owner, string caption, string text, MessageBoxButtons buttons, int timeout)
        {
            ZTMessageBox z = new ZTMessageBox(caption, text, buttons,false, timeout);

            return z.ShowDialog(owner, timeout);
        }

        public static ZTDialogResult DisplayPersistent(ZTBaseWindow owner, string caption, string text, MessageBoxButtons buttons)
        {
            // Passes a timeout of 0 to ShowDialog.
            return Display(owner, caption, text, buttons, 0);
        }

        public static ZTDialogResult DisplayWithTimeout(ZTBaseWindow owner, string caption, string text, MessageBoxButtons buttons)
        {
            // Reads Timeout from owner, so owner must not be null here.
            return Display(owner, caption, text, buttons, owner.Timeout);
        }

        #endregion


        #region Windows Form Designer generated code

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

        /// <summary>
        /// All three buttons start hidden; OnLoad makes the needed ones visible and replaces their
        /// texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText = new ZTGraphicLib.Controls.ZTControlText();
            this.btn1 = new ZTGraphicLib.Controls.ZTControlText();
            this.btn2 = new ZTGraphicLib.Controls.ZTControlText();
            this.btn3 = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTitle = new ZTGraphicLib.Controls.ZTControlText();
            this.btnClose = new ZTGraphicLib.Controls.ZTControl();
            this.themeLine = new ZTGraphicLib.Controls.ZTControl();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AllowScrolling = false;
            this.lblText.AutosizeHeightToText = false;
            this.lblText.AutoSizeToImage = false;
            this.lblText.AutosizeWidthToText = false;
            this.lblText.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblText.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FlatStyle;
            this.lblText.HexBackColor = "#FF-FF-FF";
            this.lblText.HexBorderColor = "#A0-A0-A0";
            this.lblText.HexDisabledColor = "#A9-A9-A9";
            this.lblText.HexForeColor = "#54-54-54";
            this.lblText.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblText.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblText.ImageFromPathFile = "";
            this.lblText.ImageNullColor = System.Drawing.Color.White;
            this.lblText.Location = new System.Drawing.Point(3, 77);
            this.lblText.Multiline = true;
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(474, 207);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "Message";
            this.lblText.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblText.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.lblText.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ZTZalvirio;
            this.lblText.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblText.TextImageSeparator = 0;
            this.lblText.Transparent = true;
            this.lblText.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.WrapWord;
            // 
            // btn1
            // 
            this.btn1.AllowScrolling = false;
            this.btn1.AutosizeHeightToText = false;
            this.btn1.AutoSizeToImage = false;
            this.btn1.AutosizeWidthToText = false;
            this.btn1.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            this.btn1.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FlatStyle;
            this.btn1.HexBackColor = "#E9-E9-E9";
            this.btn1.HexBorderColor = "#A0-A0-A0";
            this.btn1.HexDisabledColor = "#A9-A9-A9";
            this.btn1.HexForeColor = "#00-00-00";
            this.btn1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btn1.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btn1.ImageFromPathFile = "";
            this.btn1.ImageNullColor = System.Drawing.Color.White;
            this.btn1.Location = new System.Drawing.Point(91, 300);
            this.btn1.Multiline = false;
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(137, 39);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Ok";
            this.btn1.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCentered;
            this.btn1.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.btn1.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ZTZalvirio;
            this.btn1.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btn1.TextImageSeparator = 0;
            this.btn1.Transparent = false;
            this.btn1.Visible = false;
            this.btn1.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.AllowScrolling = false;
            this.btn2.AutosizeHeightToText = false;
            this.btn2.AutoSizeToImage = false;
            this.btn2.AutosizeWidthToText = false;
            this.btn2.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            this.btn2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FlatStyle;
            this.btn2.HexBackColor = "#E9-E9-E9";
            this.btn2.HexBorderColor = "#A0-A0-A0";
            this.btn2.HexDisabledColor = "#A9-A9-A9";
            this.btn2.HexForeColor = "#54-54-54";
            this.btn2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btn2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btn2.ImageFromPathFile = "";
            this.btn2.ImageNullColor = System.Drawing.Color.White;
            this.btn2.Location = new System.Drawing.Point(234, 300);
            this.btn2.Multiline = false;
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(137, 39);
            this.btn2.TabIndex = 12;
            this.btn2.Text = "Abort";
            this.btn2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCentered;
            this.btn2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.btn2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ZTZalvirio;
            this.btn2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btn2.TextImageSeparator = 0;
            this.btn2.Transparent = false;
            this.btn2.Visible = false;
            this.btn2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn3
            // 
            this.btn3.AllowScrolling = false;
            this.btn3.AutosizeHeightToText = false;
            this.btn3.AutoSizeToImage = false;
            this.btn3.AutosizeWidthToText = false;
            this.btn3.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            this.btn3.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FlatStyle;
            this.btn3.HexBackColor = "#E9-E9-E9";
            this.btn3.HexBorderColor = "#A0-A0-A0";
            this.btn3.HexDisabledColor = "#A9-A9-A9";
            this.btn3.HexForeColor = "#54-54-54";
            this.btn3.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btn3.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btn3.ImageFromPathFile = "";
            this.btn3.ImageNullColor = System.Drawing.Color.White;
            this.btn3.Location = new System.Drawing.Point(377, 300);
            this.btn3.Multiline = false;
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(137, 39);
            this.btn3.TabIndex = 6;
            this.btn3.Text = "Yes";
            this.btn3.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCentered;
            this.btn3.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Tiny;
            this.btn3.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ZTZalvirio;
            this.btn3.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btn3.TextImageSeparator = 0;
            this.btn3.Transparent = false;
            this.btn3.Visible = false;
            this.btn3.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AllowScrolling = false;
            this.lblTitle.AutosizeHeightToText = true;
            this.lblTitle.AutoSizeToImage = false;
            this.lblTitle.AutosizeWidthToText = false;
            this.lblTitle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTitle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.FlatStyle;
            this.lblTitle.HexBackColor = "#FF-FF-FF";
            this.lblTitle.HexBorderColor = "#A0-A0-A0";
            this.lblTitle.HexDisabledColor = "#A9-A9-A9";
            this.lblTitle.HexForeColor = "#54-54-54";
            this.lblTitle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTitle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTitle.ImageFromPathFile = "";
            this.lblTitle.ImageNullColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 35);
            this.lblTitle.Multiline = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(474, 36);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.lblTitle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ZTZalvirioBold;
            this.lblTitle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblTitle.TextImageSeparator = 0;
            this.lblTitle.Transparent = false;
            this.lblTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // btnClose
            // 
            this.btnClose.AllowScrolling = false;
            this.btnClose.AutoSizeToImage = false;
            this.btnClose.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnClose.HexBackColor = "#FF-FF-FF";
            this.btnClose.HexBorderColor = "#A0-A0-A0";
            this.btnClose.HexDisabledColor = "#A9-A9-A9";
            this.btnClose.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.OptionalButtons_ExitButton;
            this.btnClose.ImageFromPathFile = "";
            this.btnClose.ImageNullColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(435, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(42, 36);
            this.btnClose.TabIndex = 19;
            this.btnClose.Transparent = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // themeLine
            // 
            this.themeLine.AllowScrolling = false;
            this.themeLine.AutoSizeToImage = false;
            this.themeLine.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.themeLine.HexBackColor = "#00-00-00";
            this.themeLine.HexBorderColor = "#A0-A0-A0";
            this.themeLine.HexDisabledColor = "#C0-C0-C0";
            this.themeLine.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.themeLine.ImageFromPathFile = "";
            this.themeLine.ImageNullColor = System.Drawing.Color.White;
            this.themeLine.Location = new System.Drawing.Point(3, 3);
            this.themeLine.Name = "themeLine";
            this.themeLine.Size = new System.Drawing.Size(474, 10);
            this.themeLine.TabIndex = 20;
            this.themeLine.Transparent = false;
            // 
            // ZTMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderThickness = new int[] {
        2,
        2,
        2,
        2};
            this.ClientSize = new System.Drawing.Size(480, 383);
            this.Controls.Add(this.themeLine);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZTMessageBox";
            this.Text = "ZTMessageBox";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ZTGraphicLib.Controls.ZTControlText lblText;
        private ZTGraphicLib.Controls.ZTControlText btn1;
        private ZTGraphicLib.Controls.ZTControlText btn2;
        private ZTGraphicLib.Controls.ZTControlText btn3;
        private ZTGraphicLib.Controls.ZTControlText lblTitle;
        private ZTGraphicLib.Controls.ZTControl btnClose;
        private ZTControl themeLine;
    }
}
