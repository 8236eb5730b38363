// Stand-in for the maker's ZTTransactions data classes (subjects, badges, employees, reasons,
// alarms, holidays, white list, pending notifications and the logged HR user).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ZTUtilities.WebServiceHandling;

namespace ZTTransactions.Classes
{
    public class Subject
    {
        public string IdSubcomp { get; set; }
        public string IdSubject { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Surname and name, as shown on screens and tickets.
        /// </summary>
        public string FormalName
        {
            get { return ((Surname ?? string.Empty) + " " + (Name ?? string.Empty)).Trim(); }
        }

        public override string ToString()
        {
            return IdSubcomp + "/" + IdSubject + " " + FormalName;
        }

        /// <summary>
        /// One person: the same company and subject ids.
        /// </summary>
        public override bool Equals(object obj)
        {
            Subject other = obj as Subject;
            return other != null && other.IdSubcomp == IdSubcomp && other.IdSubject == IdSubject;
        }

        public override int GetHashCode()
        {
            return (IdSubcomp + "/" + IdSubject).GetHashCode();
        }
    }

    public class Badge
    {
        public string IdTicket { get; set; }
        public string IdSubcomp { get; set; }
        public string IdSubject { get; set; }
        public string RawData { get; set; }
        public bool Ok { get; set; }
        public bool OkPres { get; set; }
        public bool OkProd { get; set; }
        public bool OkAcce { get; set; }
        public bool OkMens { get; set; }

        /// <summary>
        /// A badge is usable only when valid (Ok) and, for a specific usage, enabled for it.
        /// </summary>
        public bool IsEnabledForUsage(BadgeUsage usage)
        {
            if (!Ok)
                return false;
            switch (usage)
            {
                case BadgeUsage.Presenze:
                    return OkPres;
                case BadgeUsage.Mensa:
                    return OkMens;
                case BadgeUsage.Produzione:
                    return OkProd;
                case BadgeUsage.Accessi:
                    return OkAcce;
                default:
                    return true;
            }
        }

        public override string ToString()
        {
            return IdTicket + " (" + IdSubcomp + "/" + IdSubject + ")";
        }
    }

    public class WhiteListedBadge
    {
        public string IdTicket { get; set; }
        public string IdSubcomp { get; set; }
        public string IdSubject { get; set; }
    }

    public class Employee
    {
        public string IdSubcomp { get; set; }
        public string IdSubject { get; set; }
        public string IdCompany { get; set; }
        public string IdEmploy { get; set; }
        public DateTime DateAssumption { get; set; }
        public DateTime DateLayOff { get; set; }
    }

    public class Reason
    {
        public string CodReason { get; set; }
        public string DsReason { get; set; }
    }

    public class PendingNotification
    {
        public string IdSubcomp { get; set; }
        public string IdSubject { get; set; }
        public int Number { get; set; }
    }

    /// <summary>
    /// A relay alarm: closes Relay for Duration seconds at ActivationTime ("HH:mm") on the flagged days.
    /// </summary>
    public class Alarm
    {
        public string ActivationTime { get; set; }
        public int Duration { get; set; }
        public int Relay { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }
        public bool Holiday { get; set; }

        public TimeSpan Time
        {
            get
            {
                TimeSpan time;
                if (string.IsNullOrEmpty(ActivationTime) || !TimeSpan.TryParse(ActivationTime, CultureInfo.InvariantCulture, out time))
                    return TimeSpan.Zero;
                return time;
            }
        }

        public IEnumerable<DayOfWeek> ActivationDays
        {
            get
            {
                List<DayOfWeek> days = new List<DayOfWeek>();
                if (Sunday) days.Add(DayOfWeek.Sunday);
                if (Monday) days.Add(DayOfWeek.Monday);
                if (Tuesday) days.Add(DayOfWeek.Tuesday);
                if (Wednesday) days.Add(DayOfWeek.Wednesday);
                if (Thursday) days.Add(DayOfWeek.Thursday);
                if (Friday) days.Add(DayOfWeek.Friday);
                if (Saturday) days.Add(DayOfWeek.Saturday);
                return days;
            }
        }
    }

    /// <summary>
    /// A holiday of a year. DayOfYear is either the day number (1-366) or the day as "MMdd" / "MM-dd".
    /// </summary>
    public class Holiday
    {
        public string DayOfYear { get; set; }
        public int Year { get; set; }
        public bool HalfHoliday { get; set; }
        public bool PreviousHalfHoliday { get; set; }
        public bool CompanyClosure { get; set; }

        public DateTime Date
        {
            get
            {
                string day = (DayOfYear ?? string.Empty).Replace("-", string.Empty).Replace("/", string.Empty).Trim();
                int year = Year > 0 ? Year : DateTime.Today.Year;
                if (day.Length == 4)
                    return new DateTime(year, int.Parse(day.Substring(0, 2)), int.Parse(day.Substring(2, 2)));
                return new DateTime(year, 1, 1).AddDays(int.Parse(day) - 1);
            }
        }
    }

    /// <summary>
    /// The personal PIN typed by the logged user and whether it has been checked.
    /// </summary>
    public class UserPin
    {
        public string Value { get; set; }
        public bool Checked { get; set; }
    }

    /// <summary>
    /// The user identified by a badge: subject, badge, employment, portal login data and enabled modules.
    /// </summary>
    public class HRUser
    {
        public HRUser()
        {
            Pin = new UserPin();
        }

        public HRUser(Badge badge, Subject subject, Employee employee) : this()
        {
            Badge = badge;
            Subject = subject;
            Employee = employee;
        }

        public Subject Subject { get; set; }
        public Badge Badge { get; set; }
        public Employee Employee { get; set; }
        public Login LoginData { get; set; }
        public List<string> Modules { get; set; }
        public UserPin Pin { get; set; }
        public string ExtAppFormattedBadge { get; set; }
        public bool OkEDENRED { get; private set; }

        /// <summary>
        /// Attaches the raw badge data read for the voucher-card module and whether that card is valid.
        /// </summary>
        public void SetEDENRED(string rawData, bool okEDENRED)
        {
            if (Badge == null)
                Badge = new Badge();
            Badge.RawData = rawData;
            OkEDENRED = okEDENRED;
        }

        /// <summary>
        /// One-line description for the log.
        /// </summary>
        public string print()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Subject=").Append(Subject == null ? "-" : Subject.ToString());
            sb.Append(", Badge=").Append(Badge == null ? "-" : Badge.ToString());
            sb.Append(", Employee=").Append(Employee == null ? "-" : Employee.IdCompany + "/" + Employee.IdEmploy);
            sb.Append(", Login=").Append(LoginData == null ? "no" : "yes");
            sb.Append(", Modules=").Append(Modules == null ? "-" : string.Join(",", Modules.ToArray()));
            sb.Append(", EDENRED=").Append(OkEDENRED);
            return sb.ToString();
        }
    }
}
