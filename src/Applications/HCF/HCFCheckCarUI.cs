/*
 * Shows a window that waits for a vehicle badge, checks it with a web service for the current user
 * and, on success, opens the car pickup window with the returned data. Badges arrive through the
 * static BadgeReaders events, which are subscribed in OnLoad and removed in Close. A hidden
 * keyboard mode, toggled with Ctrl+Shift+B, lets a ticket id be typed. The typed id goes back
 * through BadgeReaders.TriggerKeyboardRead, so typed and scanned badges follow the same path.
 * readBuffer holds the typed characters, and readBufferLabel shows them while it is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using IxmeTia.HostApplication;
using CommonUtilities.OS;
using ZTConfiguration;
using ZTUtilities.Logging;
using IxmeTia.BadgeReader;
using ZTTransactions.Classes;
using IxmeTia.Interfaces.HCF.Classes;
using ZTUtilities.WebServiceHandling;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.HCF
{
	public class HCFCheckCarUI : HRAppWindow
	{
		private IContainer components;
		private ZTControlText lblNotifications;
		private ZTControlText readBufferLabel;
		private ZTControlText lblWindowInfo;
		/// <summary>
		/// Characters typed in keyboard mode. The buffer is emptied on toggle, on Enter and on
		/// Escape.
		/// </summary>
		private string readBuffer = string.Empty;
		/// <summary>
		/// User passed to the full constructor. Its Subject is sent with every car check.
		/// </summary>
		private HRUser HCFuser;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblNotifications = new ZTControlText();
			this.readBufferLabel = new ZTControlText();
			this.lblWindowInfo = new ZTControlText();
            this.headerCtrl.SuspendLayout();
			base.SuspendLayout();
			this.lblWindowTitle.Visible = true;
			this.btnHeaderSx.Click += new EventHandler(this.btnHeaderSx_Click);
            this.headerCtrl.Font = new Font("Arial", 10f, FontStyle.Regular);

			this.lblNotifications.AllowScrolling = false;
			this.lblNotifications.AutosizeHeightToText = false;
			this.lblNotifications.AutoSizeToImage = false;
			this.lblNotifications.AutosizeWidthToText = false;
			ZTControlText ztControlText1 = this.lblNotifications;
			int[] ints = new int[4];
			ztControlText1.BorderThickness = ints;
			this.lblNotifications.DisplayStyle = ZTControlText.DisplayStyles.ImageAndTextLeft;
			this.lblNotifications.HexBackColor = "#C0-C0-C0";
			this.lblNotifications.HexBorderColor = "#A0-A0-A0";
			this.lblNotifications.HexDisabledColor = "#A9-A9-A9";
			this.lblNotifications.HexForeColor = "#00-00-00";
			this.lblNotifications.Image = ZTStoredImage.StoredImage1;
			this.lblNotifications.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			this.lblNotifications.ImageFromPathFile = "";
			this.lblNotifications.ImageNullColor = Color.White;
			this.lblNotifications.Location = new Point(0, 429);
			this.lblNotifications.MaxNumberOfLines = 3;
			this.lblNotifications.Multiline = true;
			this.lblNotifications.Name = "lblNotifications";
			this.lblNotifications.Size = new Size(480, 119);
			this.lblNotifications.TabIndex = 14;
			this.lblNotifications.Text = "Causale";
			this.lblNotifications.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			this.lblNotifications.TextDimension = FontDimension.FontDimension5;
			this.lblNotifications.TextFontName = ZTControlText.FontName.Arial;
			this.lblNotifications.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
			this.lblNotifications.TextImageSeparator = 0;
			this.lblNotifications.Transparent = true;
			this.lblNotifications.WrapMode = ZTControlText.TextWrapMode.Word;

			this.readBufferLabel.AllowScrolling = false;
			this.readBufferLabel.AutosizeHeightToText = false;
			this.readBufferLabel.AutoSizeToImage = false;
			this.readBufferLabel.AutosizeWidthToText = false;
			ZTControlText ztControlText2 = this.readBufferLabel;
			int[] ints1 = new int[4];
			ztControlText2.BorderThickness = ints1;
			this.readBufferLabel.DisplayStyle = ZTControlText.DisplayStyles.ImageAndTextLeft;
			this.readBufferLabel.HexBackColor = "#FF-FF-FF";
			this.readBufferLabel.HexBorderColor = "#A0-A0-A0";
			this.readBufferLabel.HexDisabledColor = "#C0-C0-C0";
			this.readBufferLabel.HexForeColor = "#00-00-00";
			this.readBufferLabel.Image = ZTStoredImage.StoredImage1;
			this.readBufferLabel.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			this.readBufferLabel.ImageFromPathFile = "";
			this.readBufferLabel.ImageNullColor = Color.White;
			this.readBufferLabel.Location = new Point(168, 643);
			this.readBufferLabel.MaxNumberOfLines = 0;
			this.readBufferLabel.Multiline = false;
			this.readBufferLabel.Name = "readBufferLabel";
			this.readBufferLabel.Size = new Size(150, 42);
			this.readBufferLabel.TabIndex = 18;
			this.readBufferLabel.Text = (string)null;
			this.readBufferLabel.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			this.readBufferLabel.TextDimension = FontDimension.FontDimension1;
			this.readBufferLabel.TextFontName = ZTControlText.FontName.Arial;
			this.readBufferLabel.TextImageRelation = ZTControlText.TextImageRelations.ImageBeforeText;
			this.readBufferLabel.TextImageSeparator = 0;
			this.readBufferLabel.Transparent = true;
			this.readBufferLabel.Visible = false;
			this.readBufferLabel.WrapMode = ZTControlText.TextWrapMode.NoWrap;

			this.lblWindowInfo.AllowScrolling = false;
			this.lblWindowInfo.AutosizeHeightToText = false;
			this.lblWindowInfo.AutoSizeToImage = false;
			this.lblWindowInfo.AutosizeWidthToText = false;
			ZTControlText ztControlText3 = this.lblWindowInfo;
			int[] ints2 = new int[4];
			ztControlText3.BorderThickness = ints2;
			this.lblWindowInfo.DisplayStyle = ZTControlText.DisplayStyles.ImageAndTextLeft;
			this.lblWindowInfo.HexBackColor = "#C0-C0-C0";
			this.lblWindowInfo.HexBorderColor = "#A0-A0-A0";
			this.lblWindowInfo.HexDisabledColor = "#A9-A9-A9";
			this.lblWindowInfo.HexForeColor = "#00-00-00";
			this.lblWindowInfo.Image = ZTStoredImage.StoredImage1;
			this.lblWindowInfo.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
			this.lblWindowInfo.ImageFromPathFile = "";
			this.lblWindowInfo.ImageNullColor = Color.White;
			this.lblWindowInfo.Location = new Point(0, 100);
			this.lblWindowInfo.MaxNumberOfLines = 0;
			this.lblWindowInfo.Multiline = true;
			this.lblWindowInfo.Name = "lblWindowInfo";
			this.lblWindowInfo.Size = new Size(480, 119);

			this.lblWindowInfo.TabIndex = 19;
			this.lblWindowInfo.Text = "Causale";
			this.lblWindowInfo.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
			this.lblWindowInfo.TextDimension = FontDimension.FontDimension9;
			this.lblWindowInfo.TextFontName = ZTControlText.FontName.Tahoma;
			this.lblWindowInfo.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
			this.lblWindowInfo.TextImageSeparator = 0;
			this.lblWindowInfo.Transparent = true;
			this.lblWindowInfo.WrapMode = ZTControlText.TextWrapMode.NoWrap;
			this.lblWindowInfo.Visible = false;
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add((Control)this.lblWindowInfo);
			this.Controls.Add((Control)this.readBufferLabel);
			this.Controls.Add((Control)this.lblNotifications);
			this.Name = "HCFCheckCarUI";
			this.Size = new Size(480, 688);
			this.Controls.SetChildIndex((Control)this.headerCtrl, 0);
			this.Controls.SetChildIndex((Control)this.lblWindowTitle, 0);
			this.Controls.SetChildIndex((Control)this.lblNotifications, 0);
			this.Controls.SetChildIndex((Control)this.readBufferLabel, 0);
			this.Controls.SetChildIndex((Control)this.lblWindowInfo, 0);
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds only the controls. It sets no user, title or key handler, so keyboard entry is
		/// not wired up in a window built this way.
		/// </summary>
		public HCFCheckCarUI()
		{
			this.InitializeComponent();
		}

		public HCFCheckCarUI(string language, HRUser user, HRAppData appData) : base(language, user, appData)
		{
			this.InitializeComponent();
			this.HCFuser = user;
			this.btnHeaderSx.Visible = true;
			this.btnHeaderSx.Image = ZTStoredImage.ImageBack;
			this.btnHeaderDx2.Visible = false;
			this.readBufferLabel.Text = "Keyboard enabled";
			// Keyboard entry works only in windows built with this constructor, because the key
			// handler is attached here.
			this.KeyDown += new KeyEventHandler(this.HCFCheckCarUI_KeyDown);
			this.lblWindowTitle.Text = this.GetApplicationStringLocalized("carPickupTitle", "car pickup");
			this.lblNotifications.Text = this.GetApplicationStringLocalized("pleaseReadCarBadge", "Please read vehicle badge");
		}

		protected override void OnLoad(EventArgs e)
		{
			// These are static events that outlive the window. Subscribing here and unsubscribing
			// in Close stops a closed window from reacting to badges. Removal works because
			// delegates built from the same method and target compare equal.
			BadgeReaders.RecordReceived += new BadgeReaders.BadgeRecordEventHandler(this.BadgeReaders_RecordReceived);
			BadgeReaders.ErrorReceived += new BadgeReaders.BadgeErrorEventHandler(this.BadgeReaders_ErrorReceived);
			base.OnLoad(e);
		}

		public override void Close()
		{
			BadgeReaders.RecordReceived -= new BadgeReaders.BadgeRecordEventHandler(this.BadgeReaders_RecordReceived);
			BadgeReaders.ErrorReceived -= new BadgeReaders.BadgeErrorEventHandler(this.BadgeReaders_ErrorReceived);
			base.Close();
		}

		private void btnHeaderSx_Click(object sender, EventArgs e)
		{
			this.RequestNewMainMenuWindow();
		}

		/// <summary>
		/// Runs for every badge record, including ones injected from keyboard mode. It shows a
		/// validating message, calls the car check with the user's Subject and the record's
		/// IdTicket, and then either shows the error or moves on to the pickup window.
		/// </summary>
		private void BadgeReaders_RecordReceived(BadgeRecordEventArgs e)
		{
			LogWriter.WriteLogEntry("Car badge received: Record=" + e.Record.ToString(), LogLevel.Debugging);
			Sounds.SystemBeep(BeepType.MBICONASTERISK);
			this.lblNotifications.Text = this.GetApplicationStringLocalized("authenticationCarMessage", "validating car ...");
            try
            {
                // The wait indicator starts before the web call and is stopped in finally. It is
                // therefore cleared on the error return, on an exception, and after the new window
                // is requested.
                StartWait(false);
                ZTWBSResponse<HCFCheckCar> response = HCFCheckCar.CheckCar(this.HCFuser.Subject, e.Record.IdTicket);

                // On a non-OK status the window stays open with the service's message and a
                // configured beep, ready for another badge.
                if (response.Status != StatusValues.OK)
                {
                    this.lblNotifications.Text = response.FormattedErrorMessage;
                    Sounds.SystemBeep((BeepType)Configuration.GetValueAsEnum(SectionDef.HCF, ParamDef.BeepsType, typeof(BeepType)));
                    return;
                }
                else
                {
                    LogWriter.WriteLogEntry("response:" + response.DataContent.print(), LogLevel.Debugging);
                    // On success the pickup window gets the same language and the checked car data
                    // from the response.
                    RequestNewHRAppWindow(typeof(HCFCarPickupUI), _language, response.DataContent);
                }
            }
            finally
            {
                StopWait();
            }
		}

		/// <summary>
		/// The error event may arrive after this window's controls are disposed. The
		/// ObjectDisposedException is swallowed in that case.
		/// </summary>
		private void BadgeReaders_ErrorReceived(BadgeErrorEventArgs e)
		{
            try
            {
                this.lblNotifications.Text = e.ErrorMessage;
                Sounds.SystemBeep((BeepType)Configuration.GetValueAsEnum(SectionDef.HCF, ParamDef.BeepsType, typeof(BeepType)));
            }
            catch (ObjectDisposedException)
            {
            }
		}

		protected void HCFCheckCarUI_KeyDown(object sender, KeyEventArgs e)
		{
            try
            {
                // Every key is marked handled, including keys ignored while keyboard mode is off.
                e.Handled = true;
                // The toggle clears the buffer in both directions. RefreshReadBuffer then repaints
                // only if the label has just become visible.
                if (e.Control && e.Shift && e.KeyCode == Keys.B)
                {
                    this.readBuffer = string.Empty;
                    this.readBufferLabel.Visible = !this.readBufferLabel.Visible;
                    this.RefreshReadBuffer();
                }
                else
                {
                    // Outside keyboard mode, all keys other than the toggle are ignored.
                    if (!this.readBufferLabel.Visible)
                        return;
                    // The buffer is copied before it is cleared and the label hidden, then passed
                    // on as an Entry read. An empty buffer is passed on as an empty ticket id.
                    if (e.KeyData == Keys.Return)
                    {
                        string ticketId = this.readBuffer;
                        this.readBuffer = string.Empty;
                        this.readBufferLabel.Visible = false;
                        this.RefreshReadBuffer();
                        BadgeReaders.TriggerKeyboardRead(ticketId, Direction.Entry, true);
                    }
                    else
                    {
                        // Escape leaves keyboard mode without sending anything. It skips the
                        // refresh, since the label is now hidden.
                        if (e.KeyData == Keys.Escape)
                        {
                            this.readBuffer = string.Empty;
                            this.readBufferLabel.Visible = false;
                        }
                        else
                        {
                            // Backspace drops the last character and does nothing on an empty
                            // buffer.
                            if (e.KeyData == Keys.Back)
                            {
                                if (this.readBuffer.Length > 0)
                                    this.readBuffer = this.readBuffer.Substring(0, this.readBuffer.Length - 1);
                            }
                            else
                            {
                                // Only A to F and the digits from the top row or the numpad are
                                // accepted, always in upper case. KeyCode ignores modifiers, so
                                // Shift+A or Ctrl+A also add 'A'. Any other key leaves newChar at
                                // '\0' and the buffer unchanged. For example, typing 1, A, NumPad7
                                // gives "1A7".
                                char newChar = '\0';
                                switch (e.KeyCode)
                                {
                                    case Keys.A:
                                        newChar = 'A';
                                        break;
                                    case Keys.B:
                                        newChar = 'B';
                                        break;
                                    case Keys.C:
                                        newChar = 'C';
                                        break;
                                    case Keys.D:
                                        newChar = 'D';
                                        break;
                                    case Keys.E:
                                        newChar = 'E';
                                        break;
                                    case Keys.F:
                                        newChar = 'F';
                                        break;
                                    case Keys.D0:
                                    case Keys.NumPad0:
                                        newChar = '0';
                                        break;
                                    case Keys.D1:
                                    case Keys.NumPad1:
                                        newChar = '1';
                                        break;
                                    case Keys.D2:
                                    case Keys.NumPad2:
                                        newChar = '2';
                                        break;
                                    case Keys.D3:
                                    case Keys.NumPad3:
                                        newChar = '3';
                                        break;
                                    case Keys.D4:
                                    case Keys.NumPad4:
                                        newChar = '4';
                                        break;
                                    case Keys.D5:
                                    case Keys.NumPad5:
                                        newChar = '5';
                                        break;
                                    case Keys.D6:
                                    case Keys.NumPad6:
                                        newChar = '6';
                                        break;
                                    case Keys.D7:
                                    case Keys.NumPad7:
                                        newChar = '7';
                                        break;
                                    case Keys.D8:
                                    case Keys.NumPad8:
                                        newChar = '8';
                                        break;
                                    case Keys.D9:
                                    case Keys.NumPad9:
                                        newChar = '9';
                                        break;
                                }
                                if (newChar > '\0')
                                    this.readBuffer = this.readBuffer + newChar;
                            }
                            // Repaints after a backspace or an added character, even when the key
                            // added nothing.
                            this.RefreshReadBuffer();
                        }
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
		}

		/// <summary>
		/// Updates the label only while keyboard mode is visible. BringToFront keeps the label
		/// above the other controls, and Application.DoEvents processes pending messages so the new
		/// text shows immediately inside the key handler.
		/// </summary>
		private void RefreshReadBuffer()
		{
            if (!this.readBufferLabel.Visible)
                return;
            this.readBufferLabel.Text = this.readBuffer;
            this.readBufferLabel.BringToFront();
            Application.DoEvents();
		}
	}
}
