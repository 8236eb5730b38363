using System;
using System.Linq;
using ZTUtilities.WebServiceHandling;
using ZTConfiguration;
using ZTTransactions.Classes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxmeTia.Interfaces.HRW.Classes
{
    /// <summary>
    /// Represents the data needed for a justify entry. This class is desctinct from HRWEntry as some type of
    /// justification don't allow the use of all of its properties
    /// </summary>
    public class JustifyDataEntry
    {
        private HRWTypeID _typeId;
        /// <summary>
        /// Dates default to today and times to midnight, so an entry that is never set covers today
        /// from 00:00 to 00:00.
        /// </summary>
        private DateTime _dateStart = DateTime.Today;
        private DateTime _dateEnd = DateTime.Today;
        private TimeSpan _timeStart = new TimeSpan(0, 0, 0);
        private TimeSpan _timeEnd = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Quantity holds hours as a number with minutes in the two decimal digits (hours.minutes),
        /// not a decimal fraction of an hour.
        /// </summary>
        private double _quantity;
        private string _reason = string.Empty;

        /// <summary>
        /// Justification type ID
        /// </summary>
        public HRWTypeID TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// Justification date start
        /// </summary>
        public DateTime DateStart
        {
            get { return _dateStart; }
            set { _dateStart = value; }
        }

        /// <summary>
        /// Justification date end
        /// </summary>
        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        /// <summary>
        /// Justification time start
        /// </summary>
        public TimeSpan TimeStart
        {
            get { return _timeStart; }
            set { _timeStart = value; }
        }

        /// <summary>
        /// Justification time end
        /// </summary>
        public TimeSpan TimeEnd
        {
            get { return _timeEnd; }
            set { _timeEnd = value; }
        }

        /// <summary>
        /// Justification quantity
        /// </summary>
        public double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        /// <summary>
        /// Justification hours quantity
        /// </summary>
        public TimeSpan HoursQuantity
        {
            // For example, 2.30 gives 2 h 30 min and 1.5 gives 1 h 50 min; a fraction of .60 or
            // more overflows into the next hour through the TimeSpan constructor.
            get { return new TimeSpan((int)_quantity, (int)Math.Round((_quantity % 1d) * 100), 0); }
            // Days are ignored, so a span of 1 day 2 h 30 min stores 2.30.
            set { _quantity = value.Hours + value.Minutes / 100d; }
        }

        /// <summary>
        /// Justification reason
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
    }
}
