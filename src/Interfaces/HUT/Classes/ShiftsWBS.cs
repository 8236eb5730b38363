/*
 * One page of shift planning covering a week or a month, with read-only properties. GetAllShifts
 * derives a new start date from the previous page and the requested offset. GetDateEnd works out
 * the matching end date. Both dates go to the huws_fgetshiftplanning service as yyyyMMdd strings
 * along with the type. The reply becomes a new ShiftsWBS that keeps the previous type and period.
 */
using System;
using System.Collections.Generic;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HUT.Classes
{

    public class ShiftsWBS
    {
        private int _type;
        private ShiftsPeriod _period;
        private DateTime _dateStart;
        private List<Shift> _shifts;

        public int Type
        {
            get { return _type; }
        }

        public ShiftsPeriod Period
        {
            get { return _period; }
        }

        public DateTime DateStart
        {
            get { return _dateStart; }
        }

        public List<Shift> Shifts
        {
            get { return _shifts; }
        }

        public ShiftsWBS(int type, ShiftsPeriod period, DateTime dateStart, List<Shift> shifts)
        {
            _type = type;
            _period = period;
            _dateStart = dateStart;
            _shifts = shifts;
        }

        /// <summary>
        /// For a week, the end is found by moving one day ahead, finding the next first day of the
        /// week, and stepping back a day, which lands on the last day of the week that starts at
        /// fromDateStart. For a month, it moves one month ahead, takes FirstDayOfMonth of that date
        /// and steps back one day.
        /// </summary>
        public DateTime GetDateEnd(DateTime fromDateStart)
        {
            switch (Period)
            {
                case ShiftsPeriod.week:
                    DateTime dateEndOfWeek = fromDateStart.AddDays(1).NextWeekday(Localize.GetFirstDayOfWeekLocalized());
                    return dateEndOfWeek.AddDays(-1);
                case ShiftsPeriod.month:
                    return fromDateStart.AddMonths(1).FirstDayOfMonth().AddDays(-1);
            }

            // Any other period returns this instance's DateStart, not the argument.
            return DateStart;
        }

        public static ZTWBSResponse<ShiftsWBS> GetAllShifts(ShiftsWBS previous, Login loginData, ShiftsOffset offset)
        {
            // Asking for the current page skips the service call and returns the previous page as
            // it is.
            if (offset == ShiftsOffset.curr)
            {
                return new ZTWBSResponse<ShiftsWBS>(StatusValues.OK, 0, String.Empty, previous);
            }

            // This stays the previous start when the period or offset matches no case below.
            DateTime dateStart = previous.DateStart;
            switch (previous.Period)
            {
                case ShiftsPeriod.week:
                    switch (offset)
                    {
                        case ShiftsOffset.init:
                            // init aligns the current start to the localized first day of its
                            // week.
                            dateStart = previous.DateStart.PreviousWeekday(Localize.GetFirstDayOfWeekLocalized());
                            break;
                        case ShiftsOffset.prev:
                            // Stepping back one day before searching moves the start out of the
                            // current week, so the result does not land on the current start.
                            dateStart = previous.DateStart.AddDays(-1).PreviousWeekday(Localize.GetFirstDayOfWeekLocalized());
                            break;
                        case ShiftsOffset.next:
                            // Stepping forward one day first keeps the search from returning the
                            // current start.
                            dateStart = previous.DateStart.AddDays(1).NextWeekday(Localize.GetFirstDayOfWeekLocalized());
                            break;
                    }
                    break;
                case ShiftsPeriod.month:
                    switch (offset)
                    {
                        case ShiftsOffset.init:
                            dateStart = previous.DateStart.FirstDayOfMonth();
                            break;
                        case ShiftsOffset.prev:
                            dateStart = previous.DateStart.AddMonths(-1).FirstDayOfMonth();
                            break;
                        case ShiftsOffset.next:
                            dateStart = previous.DateStart.AddMonths(1).FirstDayOfMonth();
                            break;
                    }
                    break;
            }

            // The end date is computed with the previous page's period.
            DateTime dateEnd = previous.GetDateEnd(dateStart);

            // Call web service
            WBSClientJsonHUTMobile<ShiftsJson> WBSClientJson = new WBSClientJsonHUTMobile<ShiftsJson>("huws_fgetshiftplanning");
            ZTWBSResponse<ShiftsJson> wbsResponse = WBSClientJson.RunWbsHUTMobile(loginData, dateStart.ToString("yyyyMMdd"), dateEnd.ToString("yyyyMMdd"), previous.Type.ToString());

            // On failure only the status, error code and message are passed on.
            if (wbsResponse.Status > StatusValues.OK)
            {
                return new ZTWBSResponse<ShiftsWBS>(wbsResponse.Status, wbsResponse.ErrorCode, wbsResponse.Message);
            }

            // Shifts is taken as the service returned it and may be null.
            return new ZTWBSResponse<ShiftsWBS>(StatusValues.OK, 0, String.Empty, new ShiftsWBS(previous.Type, previous.Period, dateStart, wbsResponse.DataContent.Shifts));

        }

    }
}
