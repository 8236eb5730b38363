using System;
using CommonUtilities;
using CommonUtilities.Localization;
using ZTConfiguration;
using ZTUtilities.Utility;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.TandA.Classes;
using ZTTransactions.Classes;

namespace IxmeTia.Prints
{
    class TandAPrint : Print
    {
        /// <summary>
        /// The template is chosen by the configured TANDAPRINT_MD5 value.
        /// </summary>
        public TandAPrint() : base(ZTConfiguration.Configuration.GetValue(SectionDef.TANDAPRINT, ParamDef.TANDAPRINT_MD5)){}

        /// <summary>
        /// Prints the ticket of a TyA transaction that has been sent.
        /// </summary>
        /// <param name="subjectBadge">Subject who sign the TyA transaction</param>
        /// <param name="record">Badge that read the subject</param>
        /// <param name="reason">Reason who uses the subject</param>
        public void LaunchPrintTandA(SubjectBadge subjectBadge, BadgeRecord record, Reason reason)
        {
            // Placeholders are filled with empty text when there is no subject, so no raw "%n" or
            // "%s" ends up on the ticket.
            if (subjectBadge != null)
            {
                base.ReplaceInTemplate("%n", subjectBadge.Name);
                base.ReplaceInTemplate("%s", subjectBadge.Surname);
            }
            else
            {
                base.ReplaceInTemplate("%n", string.Empty);
                base.ReplaceInTemplate("%s", string.Empty);
            }

            //comun
            base.ReplaceInTemplate("%c", record.IdTicket);
            base.ReplaceInTemplate("%d", Localize.GetLocalizedDateTime(record.TimeStamp, DateTimeFormat.SHORT_DATE));
            base.ReplaceInTemplate("%h", Localize.GetLocalizedDateTime(record.TimeStamp, DateTimeFormat.HOUR));
            // Direction's enum name, lowercased, is the localization key, with the name itself as
            // the fallback text.
            base.ReplaceInTemplate("%v", Localize.GetStringLocalized("GLOBAL", record.Direction.ToString().ToLower(), record.Direction.ToString()));
            if (reason != null)
            {
                base.ReplaceInTemplate("%r", reason.DsReason);
            }
            else
            {
                base.ReplaceInTemplate("%r", string.Empty);
            }
            


            // Each placeholder is replaced once per call, so the same instance must not be reused
            // for a second ticket unless the base restores the template.
            base.ExecutePrint(1); //A single line
        }
    }
}
