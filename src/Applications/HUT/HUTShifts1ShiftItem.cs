/*
 * Shows one shift day as a row of a scrollable list: the localized date on top, and below it the
 * first activity of the first employee in that activity's color. The list base raises OnLoadData
 * with the object to show and OnClearData to blank the row. A data object that is not a ShiftDay
 * leaves both labels as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using IxmeTia.Interfaces.HUT.Classes;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HUT
{
  public partial class HUTShifts1ShiftItem : ZTScrollableListItem
  {
    public HUTShifts1ShiftItem()
    {
      InitializeComponent();

      this.shiftDate.HexForeColor = ZTConfiguration.Configuration.GetValue(
        ZTConfiguration.SectionDef.HUT,
        ZTConfiguration.ParamDef.HutGridDayMonthHeadString);
    }

    private void HUTMyShiftItem_OnClearData(object sender, EventArgs e)
    {
      this.shiftDate.Text = string.Empty;
      this.shiftActivity1.Text = string.Empty;
    }

    private void HUTMyShiftItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)
    {
      if (e.DataObject is ShiftDay)
      {
        ShiftDay day = (e.DataObject as ShiftDay);
        this.shiftDate.Text = CommonUtilities.Localization.Localize.GetLocalizedDateTime(
          Convert.ToDateTime(day.Date),
          CommonUtilities.Localization.DateTimeFormat.NoTimeDate);
        List<ShiftActivity> activities = day.Employees[0].Activities;
        // With no activities, the activity label keeps its earlier text and color.
        if (activities.Count > 0)
        {
          this.shiftActivity1.HexForeColor = CommonUtilities.ColorsFunctions.GetRGBFromColor(activities[0].Color);
          // An activity from 00:00 to 00:00 shows only its description; 08:00 to 16:00 with
          // "Morning" gives "08:00 - 16:00   Morning".
          if (activities[0].TimeStart == "00:00" &&
            activities[0].TimeEnd == "00:00")
          {
            this.shiftActivity1.Text = activities[0].Description;
          }
          else
            this.shiftActivity1.Text = activities[0].TimeStart + " - " + activities[0].TimeEnd + "   " + activities[0].Description;
        }
      }
    }
  }
}
