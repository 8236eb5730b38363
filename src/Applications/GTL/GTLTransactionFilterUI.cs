/*
 * A window for entering or reviewing a text filter for the current step of a GTL transaction,
 * which then hands the transaction to GTLTransactionStepUI. The full constructor reads the
 * configured search mode once and picks the on-screen keyboard the text box deploys. ProcessData
 * later uses that same mode to show or hide the input, and preloads the box with the filter
 * already applied to the current step's entity list. Confirm and Enter pass the transaction plus
 * the trimmed filter, the header next button passes only the transaction, and back returns to the
 * main menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonUtilities;
using CommonUtilities.Localization;
using CommonUtilities.OS;
using CommonUtilities.BSP;

using ZTConfiguration;

using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTTransactions.Classes;

using IxmeTia.Interfaces.GTL.Classes;


namespace IxmeTia.Applications.GTL
{
	/// <summary>
	/// Filter input window for a GTL transaction step.
	/// </summary>
	public class GTLTransactionFilterUI : IxmeTia.HostApplication.HRAppWindow
	{
		// Utils.
		private System.ComponentModel.IContainer components = null;

		// UI.
		private ZTGraphicLib.Controls.ZTTextBox txtFilterValue;
		/// <summary>
		/// Hidden at design time; ProcessData decides whether it is shown.
		/// </summary>
		private ZTGraphicLib.Controls.ZTControlText lblFilterValue;
		private ZTGraphicLib.Controls.ZTControlText buttonConfirm;

		// Transaction.
		private GTLTransaction transaction = null;
		/// <summary>
		/// Stays None when the parameterless constructor is used, which leaves the filter input
		/// hidden.
		/// </summary>
		private GTLSearchMode searchMode = GTLSearchMode.None;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Window designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFilterValue = new ZTGraphicLib.Controls.ZTTextBox();
			this.lblFilterValue = new ZTGraphicLib.Controls.ZTControlText();
			this.buttonConfirm = new ZTGraphicLib.Controls.ZTControlText();
			this.headerCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderSx
			// 
			this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderSx_Click);
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.HexForeColor = "#54-54-54";
			this.lblWindowTitle.Location = new System.Drawing.Point(0, 77);
			this.lblWindowTitle.Size = new System.Drawing.Size(465, 65);
			this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
			this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font15;
			this.lblWindowTitle.Visible = true;
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			// 
			// txtFilterValue
			// 
			this.txtFilterValue.AutoDeployKeyboardType = CommonUtilities.OS.SipType.None;
			this.txtFilterValue.HexBackColor = "#F3-F3-F3";
			this.txtFilterValue.HexDisabledBackColor = "#C0-C0-C0";
			this.txtFilterValue.HexForeColor = "#00-00-00";
			this.txtFilterValue.Location = new System.Drawing.Point(80, 300);
			this.txtFilterValue.Name = "txtFilterValue";
			this.txtFilterValue.Size = new System.Drawing.Size(279, 40);
			this.txtFilterValue.TabIndex = 3;
			this.txtFilterValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font18;
			this.txtFilterValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
			this.txtFilterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterValue_KeyDown);
			// 
			// lblFilterValue
			// 
			this.lblFilterValue.AllowScrolling = false;
			this.lblFilterValue.AutosizeHeightToText = false;
			this.lblFilterValue.AutoSizeToImage = false;
			this.lblFilterValue.AutosizeWidthToText = false;
			this.lblFilterValue.BorderThickness = new int[] {
				0,
				0,
				0,
				0};
			this.lblFilterValue.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ForeColor;
			this.lblFilterValue.HexBackColor = "#C0-C0-C0";
			this.lblFilterValue.HexBorderColor = "#A0-A0-A0";
			this.lblFilterValue.HexDisabledColor = "#A9-A9-A9";
			this.lblFilterValue.HexForeColor = "#54-54-54";
			this.lblFilterValue.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.lblFilterValue.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblFilterValue.ImageFromPathFile = "";
			this.lblFilterValue.ImageNullColor = System.Drawing.Color.White;
			this.lblFilterValue.Location = new System.Drawing.Point(53, 222);
			this.lblFilterValue.Multiline = false;
			this.lblFilterValue.Name = "lblFilterValue";
			this.lblFilterValue.Size = new System.Drawing.Size(354, 58);
			this.lblFilterValue.TabIndex = 4;
			this.lblFilterValue.Text = "Worked";
			this.lblFilterValue.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblFilterValue.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font17;
			this.lblFilterValue.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
			this.lblFilterValue.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.lblFilterValue.TextImageSeparator = 20;
			this.lblFilterValue.Transparent = true;
			this.lblFilterValue.Visible = false;
			this.lblFilterValue.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
			// 
			// buttonConfirm
			// 
			this.buttonConfirm.AllowScrolling = false;
			this.buttonConfirm.AutosizeHeightToText = false;
			this.buttonConfirm.AutoSizeToImage = false;
			this.buttonConfirm.AutosizeWidthToText = false;
			this.buttonConfirm.BorderThickness = new int[] {
				0,
				0,
				0,
				0};
			this.buttonConfirm.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ForeColor;
			this.buttonConfirm.HexBackColor = "#60-A9-17";
			this.buttonConfirm.HexBorderColor = "#A0-A0-A0";
			this.buttonConfirm.HexDisabledColor = "#A9-A9-A9";
			this.buttonConfirm.HexForeColor = "#FF-FF-FF";
			this.buttonConfirm.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.buttonConfirm.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.buttonConfirm.ImageFromPathFile = "";
			this.buttonConfirm.ImageNullColor = System.Drawing.Color.White;
			this.buttonConfirm.Location = new System.Drawing.Point(52, 592);
			this.buttonConfirm.Multiline = false;
			this.buttonConfirm.Name = "buttonConfirm";
			this.buttonConfirm.Size = new System.Drawing.Size(355, 72);
			this.buttonConfirm.TabIndex = 13;
			this.buttonConfirm.Text = "Confirm";
			this.buttonConfirm.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.buttonConfirm.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Font18;
			this.buttonConfirm.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Verdana;
			this.buttonConfirm.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.buttonConfirm.TextImageSeparator = 0;
			this.buttonConfirm.Transparent = false;
			this.buttonConfirm.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
			this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
			// 
			// GTLTransactionFilterUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.buttonConfirm);
			this.Controls.Add(this.lblFilterValue);
			this.Controls.Add(this.txtFilterValue);
			this.Name = "GTLTransactionFilterUI";
			this.Size = new System.Drawing.Size(468, 713);
			this.Controls.SetChildIndex(this.txtFilterValue, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			this.Controls.SetChildIndex(this.lblFilterValue, 0);
			this.Controls.SetChildIndex(this.buttonConfirm, 0);
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Constructor.
		/// <summary>
		/// Constructor.
		/// </summary>
		public GTLTransactionFilterUI()
		{
			// Deploy UI.
			this.InitializeComponent();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="language"></param>
		/// <param name="user"></param>
		/// <param name="appData"></param>
		/// <param name="transaction"></param>
		public GTLTransactionFilterUI(string language, HRUser user, IxmeTia.HostApplication.HRAppData appData, GTLTransaction transaction) : base(language, user, appData)
		{
			// Deploy UI.
			this.InitializeComponent();
			// Turns the left header button into a back button, whose handler opens the main menu.
			this.btnHeaderSx.Visible = true;
			this.btnHeaderSx.Image = ZTStoredImage.Back;

			// Init data.
			this.transaction = transaction;

			// Set local search mode.
			this.searchMode = (GTLSearchMode)Configuration.GetValueAsEnum(SectionDef.GTL, ParamDef.GTL_SearchMode, typeof(GTLSearchMode));

			// Select SIP.
			switch (searchMode)
			{
				case GTLSearchMode.SearchString:
					this.txtFilterValue.AutoDeployKeyboardType = SipType.VirtualKeypad;
					break;

				case GTLSearchMode.SearchNumericString:
					// On an AIO form factor with HSP_EnableSipOnAio enabled, no keypad is
					// auto-deployed; every other device gets the numeric keypad.
					if (BspFormFactor.GetFormFactor() == FormFactors.AIO && Configuration.GetValueAsBool(SectionDef.HostSystemPrefs, ParamDef.HSP_EnableSipOnAio))
						this.txtFilterValue.AutoDeployKeyboardType = SipType.None;
					else
						this.txtFilterValue.AutoDeployKeyboardType = SipType.VirtualNumericKeypad;
					break;

				// None and any unrecognised mode deploy no keyboard; for None, ProcessData also
				// hides the input.
				case GTLSearchMode.None:
				default:
					this.txtFilterValue.AutoDeployKeyboardType = SipType.None;
					break;
			}
		}
		#endregion

		#region HRAppWindow methods.
		/// <summary>
		/// Translate UI.
		/// </summary>
		public override void Translate()
		{
			// Call base implementation.
			base.Translate();

			// Set title.
			this.lblWindowTitle.Text = this.GetApplicationStringLocalized("setFilter", "Filter");

			// Translate.
			this.lblFilterValue.Text = this.GetApplicationStringLocalized("currentFilter", "Current filter");
			// Unlike the title and label, the button text comes from the shared "HRW" string
			// section rather than the application strings.
			this.buttonConfirm.Text = Localize.GetStringLocalized("HRW", "buttonConfirm", "Confirm");
		}

		/// <summary>
		/// Populate UI.
		/// </summary>
		public override bool ProcessData()
		{
			// Start wait.
			this.StartWait(false);

			// The finally block also runs on the early false return, so the wait indicator is
			// always stopped and focus always set.
			try
			{
				// Check transaction.
				if (this.transaction == null)
					return false;

				// Activate UI.
				this.lblFilterValue.Visible = (this.searchMode != GTLSearchMode.None);
				// The box follows the label, so both appear only when a search mode is set, and
				// the box then starts with the filter applied to the entity list that the current
				// step's TpEntity selects.
				this.txtFilterValue.Visible = this.lblFilterValue.Visible;

				// Init UI data.
				this.txtFilterValue.Text = this.transaction.CurrentCombinedElement.EntitiesLists[this.transaction.CurrentStep.TpEntity].AppliedFilter;
				return true;
				
			}
			finally
			{
				// Stop wait.
				this.StopWait();

				// Focus on EditBox.
				this.txtFilterValue.Focus();
			}
		}
		#endregion

		#region Event handlers.
		/// <summary>
		/// Next button event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHeaderDx2_Click(object sender, System.EventArgs e)
		{
			// Show next window.
			this.RequestNewHRAppWindow(typeof(GTLTransactionStepUI), this._language, new object[]{this.transaction}); 
		}

		/// <summary>
		/// Back event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHeaderSx_Click(object sender, System.EventArgs e)
		{
			// Activate Main menu.
			this.RequestNewMainMenuWindow();
		}

		/// <summary>
		/// Confirm filter event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonConfirm_Click(object sender, EventArgs e)
		{
			// Show next window.
			this.RequestNewHRAppWindow(typeof(GTLTransactionStepUI), this._language, new object[]{this.transaction, this.txtFilterValue.Text.Trim()}); 
		}

		/// <summary>
		/// Keydown event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtFilterValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Reset user control timeout.
			this.RefreshTimeout();

			// Only Enter is intercepted; other keys reach the box normally after the timeout
			// refresh.
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Enter:
				{
					// Nullify key.
					e.Handled = true;

					// Hide SIP.
					Sip.HideSip();

					// Reuses the confirm handler, so Enter navigates exactly like the button; the
					// null EventArgs is never read there.
					this.buttonConfirm_Click(sender, null);
					break;
				}
			}
		}
		#endregion
	}
}
