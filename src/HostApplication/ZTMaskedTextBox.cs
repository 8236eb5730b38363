/*
 * Shows a time of day as text and, when clicked, opens a time-picker dialog so the user can change
 * it. The Format setter chooses a localized display pattern. Any change to the format or the
 * current time redraws Text through FormatText. On click, the picker gets the current time, an
 * optional minute step and the pattern. If the dialog times out, nothing changes; otherwise a
 * different selection raises ValueChanged, and a handler can set Cancel to stop CurrentTime from
 * being updated.
 */
using System;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.HostApplication
{
    public class ZTTimeMaskedTextBox : ZTControlText
    {
        public enum TimeFormat
        {
            TimeMins = 0,
            TimeSecs = 1
        }

        public delegate void ValueChangedEventHandler(TimeValueChangedEventArgs e);
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Default display pattern. It stays in use at design time and until Format is set, because
        /// the setter only looks up a localized pattern outside design time.
        /// </summary>
        private string _localizedFormat = "hh:mm tt";
        private TimeFormat _format;
        private TimeSpan _currentTime;
        private ZTBaseWindow _owner;
        private Int32 _minutesIncrement;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Properties

        public TimeFormat Format
        {
            get { return _format; }
            set
            {
                _format = value;

                // In the designer the localization lookup is skipped, so the previous pattern
                // stays in effect, but Text is still refreshed below.
                if (!Utility.IsDesignTime)
                {
                    switch (_format)
                    {
                        case TimeFormat.TimeMins:
                            _localizedFormat = 
                                CommonUtilities.Localization.Localize.GetFormatToString(CommonUtilities.Localization.DateTimeFormat.TimeHhMmTT);
                            break;
                        case TimeFormat.TimeSecs:
                            _localizedFormat = 
                                CommonUtilities.Localization.Localize.GetFormatToString(CommonUtilities.Localization.DateTimeFormat.TimeHhMmSsTT);
                            break;
                        // Values outside the two enum members, such as a cast integer, fall back
                        // to the hours-and-minutes pattern.
                        default:
                            _localizedFormat = 
                                CommonUtilities.Localization.Localize.GetFormatToString(CommonUtilities.Localization.DateTimeFormat.TimeHhMmTT);
                            break;
                    }
                }

                FormatText();
            }
        }

        public TimeSpan CurrentTime
        {
            get { return _currentTime; }
            set
            {
                // Setting the time here never raises ValueChanged; only the click path does.
                _currentTime = value;
                FormatText();
            }
        }

        public ZTBaseWindow Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// Minute step handed to the picker; zero or a negative value leaves the picker's own
        /// increment unchanged.
        /// </summary>
        public Int32 MinutesToIncrement
        {
            get { return _minutesIncrement; }
            set { _minutesIncrement = value; }
        }

        #endregion

		public ZTTimeMaskedTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            if (!Utility.IsDesignTime)
            {
                // At run time the control starts at the current clock time; in the designer the
                // field stays TimeSpan.Zero and shows as midnight.
                CurrentTime = DateTime.Now.TimeOfDay;
            }

            base.DisplayStyle = DisplayStyles.KeyPadDateStyle;
			base.Click += new EventHandler(ZTTimeMaskedTextBox_Click);

            // Needed because in the designer the CurrentTime setter is not called, so Text would
            // otherwise be left unformatted.
            FormatText();
		}

        /// <summary>
        /// Handlers run synchronously, so any Cancel they set is visible to the caller as soon as
        /// this returns.
        /// </summary>
        protected void OnValueChanged(TimeValueChangedEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(e);
            }
        }

        private void ZTTimeMaskedTextBox_Click(object sender, EventArgs e)
		{
			try 
            {
                // Display the time dialog box for user input
                ZTTimePicker timePicker = new ZTTimePicker(CurrentTime);
                if (MinutesToIncrement > 0)
                {
                    timePicker.SetMinutesIncrement(MinutesToIncrement);
                }

                timePicker.Format = _localizedFormat;

                // With no owner, 0 is passed as the dialog timeout.
                ZTDialogResult result = timePicker.ShowDialog(_owner, _owner == null ? 0 : _owner.Timeout);

                // A timed-out dialog leaves the value untouched and raises no event.
                if (result == ZTDialogResult.TimeoutOccoured)
                {
                    return;
                }

                // Choosing the same time that is already set raises nothing.
                if (_currentTime != timePicker.SelectedTime)
                {
                    TimeValueChangedEventArgs args = new TimeValueChangedEventArgs(_currentTime, 
                        timePicker.SelectedTime);
                    OnValueChanged(args);

                    // If a handler set Cancel, the old time is kept; otherwise the setter stores
                    // the new time and reformats Text.
                    if (!args.Cancel)
                    {
                        CurrentTime = timePicker.SelectedTime;
                    }
                }
            }
            catch (System.ObjectDisposedException obse)
            {
                // We can safely ignore this exception
                ZTUtilities.Logging.LogWriter.WriteLogEntrySilentException(obse);
            }
		}

        private void FormatText()
        {
            // The TimeSpan is added to DateTime's default (midnight, 1 January of year 1) so that
            // a time-of-day pattern with an AM/PM marker can be applied. For example, 13:05 with
            // "hh:mm tt" under an English culture gives "01:05 PM". Spans of 24 hours or more roll
            // into the next day, and only the time part is shown.
            Text = ((new DateTime()).Add(CurrentTime)).ToString(_localizedFormat);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
        #endregion

	}

    /// <summary>
    /// Carries the old and new times to ValueChanged handlers; Cancel starts false, and a handler
    /// sets it to block the change.
    /// </summary>
    public class TimeValueChangedEventArgs : EventArgs
    {
        private TimeSpan	_oldValue;
        private TimeSpan	_newValue;
        private Boolean	    _cancel;

        public TimeSpan OldValue
        {
            get { return _oldValue; }
        }
        public TimeSpan NewValue
        {
            get { return _newValue; }
        }
        public Boolean Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
 
        public TimeValueChangedEventArgs(TimeSpan oldValue, TimeSpan newValue)
        {
            _cancel = false;
            _oldValue = oldValue;
            _newValue = newValue;
        }
    }
}
