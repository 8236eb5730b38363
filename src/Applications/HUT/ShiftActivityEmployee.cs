/*
 * Holds one employee's shift entry as four settable strings: shift code, activity description,
 * shift time and employee name, all given to the constructor.
 */
using IxmeTia.Interfaces.HUT.Classes;

namespace IxmeTia.Applications.HUT
{
    public class ShiftActivityEmployee
    {
        private string _shiftCode;
        
        public string ShiftCode
        {
            get { return _shiftCode; }
            set { _shiftCode = value; }
        }
        
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _timeShift;

        public string TimeShift
        {
            get { return _timeShift; }
            set { _timeShift = value; }
        }
        private string _employeeName;

        public string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }

        /// <summary>
        /// Joins code, time and description with '|' and leaves out the employee name. For example,
        /// code "A1", time "08-14" and description "Pick" give "A1|08-14|Pick". A null part becomes
        /// an empty piece, so both separators are still there.
        /// </summary>
        public string CodeTimeDescriptionShift
        {
            get { return ShiftCode + "|" + TimeShift + "|" + Description; }
        }
        

        public ShiftActivityEmployee(string shiftCode, string activityDescription, string timeShift, string employeeName)
        {
            _shiftCode = shiftCode;
            _description = activityDescription;
            _timeShift = timeShift;
            _employeeName = employeeName;
        }
    }
}
