using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HRW.Classes
{
    /// <summary>
    /// Whether a request type takes a reason: not at all, optionally, or always.
    /// </summary>
    public enum HRWRequestBehaviourReason
    {
        NoAllowed = 0,
        Allowed = 1,
        Mandatory = 2
    }

    /// <summary>
    /// Which fields the data entry and review windows show for a request type. 0 hides the field;
    /// DateStart 1 = "Effective date", 2 = "Day"; DateEnd 1 = "End date"; TimeStart 1 = "From",
    /// 2 = "Schedule"; TimeEnd 1 = "To"; Qty 1 = hours quantity, 2 = event quantity.
    /// </summary>
    public class RequestWindowBehaviour
    {
        public int DateStart { get; private set; }
        public int DateEnd { get; private set; }
        public int TimeStart { get; private set; }
        public int TimeEnd { get; private set; }
        public int Qty { get; private set; }
        public HRWRequestBehaviourReason Reason { get; private set; }

        public RequestWindowBehaviour(int dateStart, int dateEnd, int timeStart, int timeEnd, int qty, HRWRequestBehaviourReason reason)
        {
            DateStart = dateStart;
            DateEnd = dateEnd;
            TimeStart = timeStart;
            TimeEnd = timeEnd;
            Qty = qty;
            Reason = reason;
        }
    }

    /// <summary>
    /// The flags a request type sends to the justification and time web services.
    /// Towards is the stamp direction sent with clock-time requests: "E" entry, "U" exit, empty
    /// for a stamp without direction.
    /// </summary>
    public class RequestWebserviceFlags
    {
        public bool PreNot { get; set; }
        public bool PostNot { get; set; }
        public bool AllDay { get; set; }
        public bool Morning { get; set; }
        public bool Afternoon { get; set; }
        public bool PeriodHours { get; set; }
        public string Towards { get; set; }

        public RequestWebserviceFlags()
        {
            Towards = string.Empty;
        }
    }

    /// <summary>
    /// Request types (HRWTypeID): the fields each one uses, the flags it sends, and the ones a
    /// justification type allows. Justification types below 900 are justifications (days, hours,
    /// events); 900 and above are clock-time requests (entry, exit, stamp).
    /// </summary>
    public static class HRWRequestTypes
    {
        private const int CLOCK_TIME_REQUEST_TYPE = 900;

        private static readonly HRWTypeID[] JustificationTypes =
        {
            HRWTypeID.HRWtype_SingleDay,
            HRWTypeID.HRWtype_AllDay,
            HRWTypeID.HRWtype_Morning,
            HRWTypeID.HRWtype_Afternoon,
            HRWTypeID.HRWtype_SingleDay_Qty,
            HRWTypeID.HRWtype_PeriodHours,
            HRWTypeID.HRWtype_PeriodHours_Qty,
            HRWTypeID.HRWtype_PreNot,
            HRWTypeID.HRWtype_PostNot,
            HRWTypeID.HRWtype_PeriodHours_PreNot,
            HRWTypeID.HRWtype_PeriodHours_PostNot,
            HRWTypeID.HRWtype_EventQty,
        };

        private static readonly HRWTypeID[] ClockTimeTypes =
        {
            HRWTypeID.HRWtype_Entry,
            HRWTypeID.HRWtype_Exit,
            HRWTypeID.HRWtype_Stamp,
            HRWTypeID.HRWtype_Entry_PreNot,
            HRWTypeID.HRWtype_Exit_PreNot,
            HRWTypeID.HRWtype_Stamp_PreNot,
            HRWTypeID.HRWtype_Entry_PostNot,
            HRWTypeID.HRWtype_Exit_PostNot,
            HRWTypeID.HRWtype_Stamp_PostNot,
        };

        /// <summary>
        /// Request types allowed by a justification type; a type that is not a number counts as a
        /// justification.
        /// </summary>
        public static List<HRWTypeID> GetAllAllowedRequestTypesByJustificationType(string justificationType)
        {
            return new List<HRWTypeID>(IsClockTimeType(justificationType) ? ClockTimeTypes : JustificationTypes);
        }

        /// <summary>
        /// Request types allowed for justifying an anomaly: those of the justification type that
        /// match the anomaly's notice (pre-notice, post-notice or none).
        /// </summary>
        public static List<HRWTypeID> GetAllAllowedRequestTypesByJustificationTypeAndAnomaly(string justificationType, Anomaly anomaly)
        {
            List<HRWTypeID> allowed = new List<HRWTypeID>();
            foreach (HRWTypeID type in GetAllAllowedRequestTypesByJustificationType(justificationType))
            {
                RequestWebserviceFlags flags = GetFlagsByRequestType(type);
                bool noticeMatches = anomaly == null
                    || (anomaly.Prenot && flags.PreNot)
                    || (anomaly.Postnot && flags.PostNot)
                    || (!anomaly.Prenot && !anomaly.Postnot && !flags.PreNot && !flags.PostNot);
                if (noticeMatches)
                {
                    allowed.Add(type);
                }
            }
            return allowed;
        }

        public static RequestWindowBehaviour GetBehaviourByRequestType(HRWTypeID type)
        {
            switch (type)
            {
                case HRWTypeID.HRWtype_SingleDay:
                case HRWTypeID.HRWtype_Morning:
                case HRWTypeID.HRWtype_Afternoon:
                    return new RequestWindowBehaviour(2, 0, 0, 0, 0, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_SingleDay_Qty:
                    return new RequestWindowBehaviour(2, 0, 0, 0, 1, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_EventQty:
                    return new RequestWindowBehaviour(2, 0, 0, 0, 2, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_PreNot:
                case HRWTypeID.HRWtype_PostNot:
                    return new RequestWindowBehaviour(2, 0, 1, 1, 0, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_AllDay:
                    return new RequestWindowBehaviour(1, 1, 0, 0, 0, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_PeriodHours:
                case HRWTypeID.HRWtype_PeriodHours_PreNot:
                case HRWTypeID.HRWtype_PeriodHours_PostNot:
                    return new RequestWindowBehaviour(1, 1, 1, 1, 0, HRWRequestBehaviourReason.Allowed);
                case HRWTypeID.HRWtype_PeriodHours_Qty:
                    return new RequestWindowBehaviour(1, 1, 0, 0, 1, HRWRequestBehaviourReason.Allowed);
                default:
                    // Entry, exit and stamp requests: a day and a clock time, with a reason.
                    return new RequestWindowBehaviour(2, 0, 2, 0, 0, HRWRequestBehaviourReason.Mandatory);
            }
        }

        public static RequestWebserviceFlags GetFlagsByRequestType(HRWTypeID type)
        {
            RequestWebserviceFlags flags = new RequestWebserviceFlags();
            string name = type.ToString();
            flags.PreNot = name.EndsWith("PreNot", StringComparison.Ordinal);
            flags.PostNot = name.EndsWith("PostNot", StringComparison.Ordinal);
            flags.AllDay = type == HRWTypeID.HRWtype_AllDay;
            flags.Morning = type == HRWTypeID.HRWtype_Morning;
            flags.Afternoon = type == HRWTypeID.HRWtype_Afternoon;
            flags.PeriodHours = name.StartsWith("HRWtype_PeriodHours", StringComparison.Ordinal);
            if (name.StartsWith("HRWtype_Entry", StringComparison.Ordinal))
            {
                flags.Towards = "E";
            }
            else if (name.StartsWith("HRWtype_Exit", StringComparison.Ordinal))
            {
                flags.Towards = "U";
            }
            return flags;
        }

        private static bool IsClockTimeType(string justificationType)
        {
            int code;
            return int.TryParse(justificationType, out code) && code >= CLOCK_TIME_REQUEST_TYPE;
        }
    }

    /// <summary>
    /// Reads a personal request status from its JSON code (att, app, res, can); any other value
    /// is none. Writes the status back as its code.
    /// </summary>
    public class HRWStatusConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(HRWRequestStatus);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string code = reader.Value == null ? string.Empty : reader.Value.ToString().Trim().ToLowerInvariant();
            switch (code)
            {
                case "att":
                    return HRWRequestStatus.att;
                case "app":
                    return HRWRequestStatus.app;
                case "res":
                    return HRWRequestStatus.res;
                case "can":
                    return HRWRequestStatus.can;
                default:
                    return HRWRequestStatus.none;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }
    }
}
