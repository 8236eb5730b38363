/*
 * Pairs a shift time and an activity description with the ShiftEvent they describe, and keeps all
 * three as settable properties.
 */
using IxmeTia.Interfaces.HUT.Classes;

namespace IxmeTia.Applications.HUT
{
    public class ShiftActivityEvent
    {
        private string _timeShift;
        
        public string TimeShift
        {
            get { return _timeShift; }
            set { _timeShift = value; }
        }
        private string _activityDescription;
        public string ActivityDescription
        {
            get { return _activityDescription; }
            set { _activityDescription = value; }
        }

        public string TimeShiftActivityDescription
        {
            // For example, time "08:00" and description "Break" give "08:00|Break". The linked
            // ShiftEvent is not included, and a null part becomes an empty piece.
            get { return TimeShift + "|" + ActivityDescription; }
        }

        private ShiftEvent _activityEvent;
        public ShiftEvent ActivityEvent
        {
            get { return _activityEvent; }
            set { _activityEvent = value; }
        }

        public ShiftActivityEvent(string timeShift, string activityDescription, ShiftEvent activityEvent)
        {
            _timeShift = timeShift;
            _activityDescription = activityDescription;
            _activityEvent = activityEvent;
        }
    }
}
