// Stand-in for the maker's HR-portal session data: the context sent with each call and what the
// screens read about the logged user (language, PIN state).
using Newtonsoft.Json;
using ZTConfiguration;

namespace ZTUtilities.WebServiceHandling
{
    public class SPContext
    {
        public string Company { get; set; }
        public string User { get; set; }
        public string Session { get; set; }
        public string Language { get; set; }

        /// <summary>Context of the terminal itself (no user), for the kiosk services.</summary>
        public static SPContext HRTerminals_SPContext
        {
            get
            {
                return new SPContext
                {
                    Company = Configuration.GetValue(SectionDef.HR_PORTAL_CONNECTION, ParamDef.HRP_SP_COMPANY),
                    User = "HRTerminals",
                    Session = string.Empty,
                    Language = string.Empty
                };
            }
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    public enum PinStatus
    {
        OK,
        NOT_WORKING,
        LOCKED,
        ErmMobInvalid,
    }

    /// <summary>Service error codes the program tests.</summary>
    public enum StatusCodes
    {
        NOTIFICATION_NOT_FOUND = 2001,
        NOTIFICATION_CODE_INVALID = 2002,
    }

    public class Login
    {
        public SPContext SPContext { get; set; }
        public string Language { get; set; }
        public PinStatus PinStatus { get; set; }

        public Login()
        {
            SPContext = new SPContext();
            Language = string.Empty;
            PinStatus = PinStatus.OK;
        }

        public Login(SPContext context, string language) : this()
        {
            SPContext = context ?? new SPContext();
            Language = language ?? string.Empty;
        }
    }
}
