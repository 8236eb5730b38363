/*
 * Shows a masked PIN field above a three-column, four-row keypad, and takes digits both from key
 * clicks and from the physical keyboard into typedPin, capped at MaxPinLength. OK or Enter passes
 * the typed PIN to Confirm, which empties typedPin before acting. In REQUEST_PIN mode, Confirm
 * stores the PIN in pinValue and calls the virtual checks. In REQUEST_PIN_CHANGE mode, it moves
 * changeStep from the old PIN to the new PIN to the confirmation. ShowStep redraws the title and
 * the mask after each input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.HostApplication
{
    /// <summary>
    /// PIN keypad window. In REQUEST_PIN mode the typed PIN is checked (CheckPINLength,
    /// ValidatePIN) and then AfterValidation runs. In REQUEST_PIN_CHANGE mode the old PIN, the new
    /// PIN and its confirmation are asked in turn, then SavePIN and AfterSave run. Subclasses
    /// supply the checks and what happens next.
    /// </summary>
    public class PinRequestUI : ZTBaseWindow
    {
        public enum RequestType
        {
            REQUEST_PIN,
            REQUEST_PIN_CHANGE
        }

        /// <summary>
        /// Steps of the change mode in order; a mismatch or a refused save moves back to an earlier
        /// step.
        /// </summary>
        private enum ChangeStep { OldPin, NewPin, ConfirmPin }

        /// <summary>
        /// AddDigit drops digits beyond this count.
        /// </summary>
        private const int MaxPinLength = 10;

        #region Members
        /// <summary>
        /// The PIN accepted last: the typed PIN in REQUEST_PIN mode, the new PIN after a change.
        /// </summary>
        protected string pinValue = string.Empty;

        private RequestType requestType = RequestType.REQUEST_PIN;
        private ChangeStep changeStep = ChangeStep.OldPin;
        /// <summary>
        /// Digits typed for the current step; emptied by each Confirm and by C.
        /// </summary>
        private string typedPin = string.Empty;
        /// <summary>
        /// The old and new PINs hold earlier change steps until SavePIN receives them.
        /// </summary>
        private string oldPin = string.Empty;
        private string newPin = string.Empty;

        private ZTControlText lblPin;
        private ZTControlText[] keys;
        #endregion

        #region Constructors
        public PinRequestUI()
            : this(string.Empty, RequestType.REQUEST_PIN)
        { }

        public PinRequestUI(string language, RequestType requestType)
            : base("PinRequest", language)
        {
            this.requestType = requestType;
            CreateKeypad();

            // The change button is offered only when a PIN is asked, not while changing it.
            btnHeaderDx1.Visible = requestType == RequestType.REQUEST_PIN;
            btnHeaderDx2.Visible = true;

            // Keyboard input reaches the same AddDigit and Confirm as the keypad.
            this.KeyDown += new KeyEventHandler(PinRequestUI_KeyDown);
        }

        private void CreateKeypad()
        {
            this.SuspendLayout();

            lblPin = new ZTControlText();
            lblPin.Name = "lblPin";
            lblPin.Location = new Point(90, 150);
            lblPin.Size = new Size(300, 60);
            lblPin.HexBackColor = "#FF-FF-FF";
            lblPin.HexForeColor = "#00-00-00";
            lblPin.HexBorderColor = "#A0-A0-A0";
            lblPin.BorderThickness = new int[] { 1, 1, 1, 1 };
            lblPin.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            lblPin.TextDimension = FontDimension.Large;
            lblPin.Text = string.Empty;
            this.Controls.Add(lblPin);

            string[] captions = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "C", "0", "OK" };
            keys = new ZTControlText[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                ZTControlText key = new ZTControlText();
                key.Name = "key" + captions[i];
                // Columns are 102 px apart and rows 80 px apart; i = 10, the "0" key, is column 1,
                // row 3, placed at (192, 465).
                key.Location = new Point(90 + (i % 3) * 102, 225 + (i / 3) * 80);
                key.Size = new Size(96, 74);
                key.HexBackColor = "#E9-E9-E9";
                key.HexForeColor = "#00-00-00";
                key.HexBorderColor = "#A0-A0-A0";
                key.BorderThickness = new int[] { 1, 1, 1, 1 };
                key.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
                key.TextDimension = FontDimension.Large;
                key.Text = captions[i];
                // Tag keeps the caption after Translate relabels C and OK, so key_Click still
                // recognises those keys.
                key.Tag = captions[i];
                key.Click += new EventHandler(key_Click);
                keys[i] = key;
                this.Controls.Add(key);
            }

            this.ResumeLayout(false);
        }
        #endregion

        #region Overridable steps
        /// <summary>
        /// Checks pinValue; true goes on to AfterValidation.
        /// </summary>
        protected virtual bool ValidatePIN()
        {
            // The base refuses every PIN, so REQUEST_PIN succeeds only with a subclass override.
            return false;
        }

        protected virtual void AfterValidation()
        { }

        /// <summary>
        /// Stores the new PIN; true goes on to AfterSave.
        /// </summary>
        protected virtual bool SavePIN(string oldPin, string newPin)
        {
            // The base refuses every change unless a subclass overrides it.
            return false;
        }

        protected virtual void AfterSave()
        { }

        /// <summary>
        /// Checks the length of a typed PIN; the base accepts any non-empty PIN.
        /// </summary>
        protected virtual bool CheckPINLength(string pinTest)
        {
            // Receives the typed text, which is never null because typedPin starts empty and only
            // gains digits or is cut by Substring.
            return pinTest.Length > 0;
        }
        #endregion

        #region Window
        public override void Translate()
        {
            base.Translate();
            // Indexes 9 and 11 are the C and OK keys in the captions order.
            keys[9].Text = GetApplicationStringLocalized("clear", "C");
            keys[11].Text = GetApplicationStringLocalized("ok", "OK");
            // Sets the title for the current mode and step in the new language.
            ShowStep();
        }

        private void ShowStep()
        {
            if (requestType == RequestType.REQUEST_PIN)
                lblWindowTitle.Text = GetApplicationStringLocalized("insertPIN", "Insert PIN");
            else if (changeStep == ChangeStep.OldPin)
                lblWindowTitle.Text = GetApplicationStringLocalized("insertOldPIN", "Insert old PIN");
            else if (changeStep == ChangeStep.NewPin)
                lblWindowTitle.Text = GetApplicationStringLocalized("insertNewPIN", "Insert new PIN");
            else
                lblWindowTitle.Text = GetApplicationStringLocalized("confirmNewPIN", "Confirm new PIN");

            lblPin.Text = new string('*', typedPin.Length);
        }
        #endregion

        #region Input
        private void key_Click(object sender, EventArgs e)
        {
            // Reads Tag rather than Text, so localized captions do not affect which action runs.
            string key = (string)((Control)sender).Tag;
            if (key == "C")
                ClearTyped();
            else if (key == "OK")
                Confirm();
            else
                AddDigit(key[0]);
        }

        private void PinRequestUI_KeyDown(object sender, KeyEventArgs e)
        {
            // A top-row digit with Ctrl or Shift is left unhandled, while numpad digits are taken
            // whatever modifiers are held.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Control && !e.Shift)
                AddDigit((char)('0' + (e.KeyCode - Keys.D0)));
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                AddDigit((char)('0' + (e.KeyCode - Keys.NumPad0)));
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace removes the last digit and, unlike the keypad actions, does not call
                // RefreshTimeout.
                if (typedPin.Length > 0)
                    typedPin = typedPin.Substring(0, typedPin.Length - 1);
                ShowStep();
            }
            else if (e.KeyCode == Keys.Enter)
                Confirm();
            else
                return;
            // Reached only for the keys acted on; any other key returned earlier without being
            // marked handled.
            e.Handled = true;
        }

        private void AddDigit(char digit)
        {
            RefreshTimeout();
            // An eleventh digit is ignored, but the display is still refreshed.
            if (typedPin.Length < MaxPinLength)
                typedPin += digit;
            ShowStep();
        }

        private void ClearTyped()
        {
            RefreshTimeout();
            typedPin = string.Empty;
            ShowStep();
        }

        private void Confirm()
        {
            RefreshTimeout();
            string typed = typedPin;
            // Cleared before the checks, so the next entry starts empty whether this one succeeds
            // or fails.
            typedPin = string.Empty;

            if (requestType == RequestType.REQUEST_PIN)
            {
                if (CheckPINLength(typed))
                {
                    // pinValue is set before ValidatePIN, which reads it; a PIN that fails
                    // validation stays in pinValue.
                    pinValue = typed;
                    if (ValidatePIN())
                    {
                        AfterValidation();
                        // Success skips ShowStep and leaves the screen to AfterValidation.
                        return;
                    }
                }
            }
            else
            {
                ConfirmChangeStep(typed);
            }

            // Redrawing is skipped once the window has been disposed.
            if (!this.IsDisposed)
                ShowStep();
        }

        private void ConfirmChangeStep(string typed)
        {
            bool timeoutOccured;
            switch (changeStep)
            {
                case ChangeStep.OldPin:
                    // An empty old PIN is allowed: there may be no PIN yet.
                    oldPin = typed;
                    changeStep = ChangeStep.NewPin;
                    break;

                case ChangeStep.NewPin:
                    // A new PIN that fails the length check keeps the step at NewPin.
                    if (CheckPINLength(typed))
                    {
                        newPin = typed;
                        changeStep = ChangeStep.ConfirmPin;
                    }
                    break;

                case ChangeStep.ConfirmPin:
                    // A mismatch returns to NewPin and keeps oldPin: old 1234, new 5678 and
                    // confirmation 5679 ask for the new PIN again.
                    if (typed != newPin)
                    {
                        ShowMsgBoxError(GetApplicationStringLocalized("pinsNotMatching", "The PINs do not match"), out timeoutOccured);
                        changeStep = ChangeStep.NewPin;
                        break;
                    }
                    if (SavePIN(oldPin, newPin))
                    {
                        // pinValue takes the new PIN only after SavePIN accepts it.
                        pinValue = newPin;
                        AfterSave();
                        return;
                    }
                    // A refused change starts again from the old PIN.
                    changeStep = ChangeStep.OldPin;
                    break;
            }
        }
        #endregion
    }
}
