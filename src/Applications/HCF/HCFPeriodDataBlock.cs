/*
 * Date-and-time picker block that starts at today and at the current time rounded up to a 5-minute
 * step, and cancels edits that would put the chosen moment in the past. SetControlBehaviour must
 * run before SetStartValues, because the rounding divides by the increment it sets. Every edit,
 * whether accepted or cancelled, is passed on as a click on the block.
 */
using System;

using ZTGraphicLib.GraphicsObjects;

using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HCF
{
   public partial class HCFPeriodDataBlock : ZTUserControlBase
   {
      private ZTBaseWindow _owner;

      public ZTBaseWindow Owner
      {
         get { return _owner; }
         set { _owner = value; dtpDate.Owner = _owner; dtpTime.Owner = _owner; }
      }

      public DateTime Date
      {
         get { return dtpDate.Day; }
         set { dtpDate.Day = value; }
      }

      public TimeSpan Time
      {
         get { return dtpTime.CurrentTime; }
         set { dtpTime.CurrentTime = value; }
      }

      public HCFPeriodDataBlock()
      {
         InitializeComponent();
         SetControlBehaviour();
         SetStartValues();
      }

      public void SetControlBehaviour()
      {
         lblDate.Text = Localize.GetStringLocalized("HRW", "day", "Day");
         lblTime.Text = Localize.GetStringLocalized("HRW", "hoursTo", "To");
         dtpTime.MinutesToIncrement = 5;
      }
      /// <summary>
      /// Keeps the seconds and rounds the minutes up. At 10:07:30 the offset is 2, so 3 minutes are
      /// added, giving 10:10:30. At 10:05 the time is unchanged.
      /// </summary>
      private TimeSpan SetStartTime()
      {
         TimeSpan Time = DateTime.Now.TimeOfDay;
         int MinOffSet = Time.Minutes % dtpTime.MinutesToIncrement;
         if (MinOffSet > 0)
            Time = Time.Add(TimeSpan.FromMinutes(dtpTime.MinutesToIncrement - MinOffSet));
         return Time;
      }

      private void dtpDate_ValueChanged(DateValueChangedEventArgs e)
      {
         if (e.NewValue < DateTime.Today) e.Cancel = true;
         else dtpDate.Day = e.NewValue;
         this.OnClick(e);
      }

      private void dtpTime_ValueChanged(TimeValueChangedEventArgs e)
      {
         // Compares the stored day plus the proposed time with now, so an earlier time is rejected
         // only when the day is today.
         if (dtpDate.Day.Add(e.NewValue) < DateTime.Now) e.Cancel = true;
         else dtpTime.CurrentTime = e.NewValue;
         this.OnClick(e);
      }

      public void SetStartValues()
      {
         dtpDate.Day = DateTime.Today;
         dtpTime.CurrentTime = SetStartTime();
      }
   }
}
