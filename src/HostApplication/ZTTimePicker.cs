/*
 * Dialog for picking a time of day from scrolling columns for 24-hour hours, 12-hour hours,
 * minutes, seconds and AM/PM. On load the format string picks which columns show and sizes the
 * dialog around them, and then the stored time fills the columns; setting SelectedTime later
 * refills them. Confirm turns the columns back into SelectedTime and closes, while the close
 * button leaves SelectedTime unchanged. Clicks on any column call RefreshTimeout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CommonUtilities.Localization;
using ZTGraphicLib.Controls;

namespace IxmeTia.HostApplication
{
  ///----------------------------------------------------------------------
  public partial class ZTTimePicker : ZTDialogBox
  {
    #region Fields and Properties

    private TimeSpan _selectedTime = new TimeSpan();

    public TimeSpan SelectedTime
    {
      get { return _selectedTime; }
      set { _selectedTime = value; this.SetControlsByTime(); }
    }

    private string _format;

    /// <summary>
    /// Read at load and on confirm. A value set before the dialog is shown replaces the localized
    /// default, but changing it after load does not lay out the columns again.
    /// </summary>
    public string Format
    {
      get { return _format; }
      set { _format = value; }
    }

    #endregion

    #region Constructors

    public ZTTimePicker():this(new TimeSpan())
    {
    }

    public ZTTimePicker(TimeSpan time):base()
    {
      InitializeComponent();
      // This constructor sets the format; the parameterless one chains here, so OnLoad
      // always finds it set in SetVisible.
      this._format = Localize.GetFormatToString(DateTimeFormat.TimeFormat);
      _selectedTime = time;
      this.numHours.Click += new EventHandler(ctrl_Click);
      this.numHours2.Click += new EventHandler(ctrl_Click);
      this.numMinutes.Click += new EventHandler(ctrl_Click);
      this.numSeconds.Click += new EventHandler(ctrl_Click);
      this.numAmPm.Click += new EventHandler(ctrl_Click);
    }

    #endregion

    #region Private Methods

    #region Refresh Timeout
    private void ctrl_Click(object sender, EventArgs e)
    {
      this.RefreshTimeout();
    }
    #endregion

    #region Visibility
    private void SetVisible()
    {
      // These are substring checks: "H" shows the 0–23 column, "h" shows the 1–12 column, and
      // AM/PM needs the full "tt".
      numHours.Visible = _format.Contains("H");
      numHours2.Visible = _format.Contains("h");
      numMinutes.Visible = _format.Contains("m");
      numSeconds.Visible = _format.Contains("s");
      numAmPm.Visible = _format.Contains("tt");
    }
    #endregion

    #region UI
    private void SetControlsByFormat()
    {
      this.SetVisible();

      List<Control> controls = new List<Control>();
      // The width is a 20 margin plus each shown column and a 10 gap, so "HH:mm" gives 20 + 98 +
      // 109 = 227.
      int width = 20;
      if (_format.Contains("H")) { width += numHours.Width + 10; controls.Add(numHours); }
      if (_format.Contains("h")) { width += numHours.Width + 10; controls.Add(numHours2); }
      if (_format.Contains("m")) { width += numMinutes.Width + 10; controls.Add(numMinutes); }
      if (_format.Contains("s")) { width += numSeconds.Width + 10; controls.Add(numSeconds); }
      if (_format.Contains("tt")) { width += numAmPm.Width + 10; controls.Add(numAmPm); }

      this.Width = width;
      btnConfirm.Width = width - 20;
      // Keeps the right margin equal to the top offset: y 13 and width 27 in a 227-wide dialog put
      // the button at x 187.
      btnClose.Location = new System.Drawing.Point(
        width - btnClose.Location.Y - btnClose.Size.Width,
        btnClose.Location.Y);

      btnConfirm.Text = Localize.GetStringLocalized("MessageBox", "OK", "OK");

      this.BringControlsSetHorizontallyToCenter(10, controls.ToArray());
    }

    private void SetControlsByTime()
    {
      numHours.Value = _selectedTime.Hours;
      // The "hh" format maps 0 hours to 12 and 13 hours to 1, which fits the column's 1–12 range.
      numHours2.Value = Convert.ToInt32(
        new DateTime().Add(_selectedTime).ToString("hh"));
      numMinutes.Value = _selectedTime.Minutes;
      numSeconds.Value = _selectedTime.Seconds;
      // Invariant culture keeps the result equal to the column's own "AM"/"PM" strings, which the
      // confirm handler compares against.
      numAmPm.Value = new DateTime().Add(_selectedTime).ToString("tt", CultureInfo.InvariantCulture);
    }
    #endregion

    #region Methods
    public void SetMinutesIncrement(int value)
    {
      this.numMinutes.Increment = value;
    }
    #endregion

    #endregion

    #region Checkers and Triggers

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Layout comes first because the centering below needs the final width; the values are
      // filled in after it.
      this.SetControlsByFormat();
      this.SetControlsByTime();

      if (Owner == null)
        this.BringControlHorizontallyToScreenCenter();
      else
        this.BringControlHorizontallyToCenterOfOtherControl(Owner);
    }

    #endregion

    #region Events

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnConfirm_Click(object sender, EventArgs e)
    {
      // In 12-hour mode, 12 AM becomes 0, 12 PM becomes 12 and 1 PM becomes 13.
      int value = _format.Contains("h") ? numHours2.Value % 12 + (numAmPm.Value == "PM" ? 12 : 0) : numHours.Value;
      if (value == 24)
        value = 0;
      // Hidden columns still hold the values they got from SelectedTime, so those parts carry
      // over; any days part of the earlier time is dropped.
      _selectedTime = new TimeSpan(value, numMinutes.Value, numSeconds.Value);
      this.Close();
    }

    #endregion
  }
  ///----------------------------------------------------------------------
}
