/*
 * Plain data holder that pairs a GTLStep with entity details: a numeric entity type plus name,
 * code, description and formatted description strings.
 */
using System;

namespace IxmeTia.Interfaces.GTL.Classes
{
    public class GTLCompletedStep
    {
        public GTLStep Step { get; set; }
        public int TpEntity { get; set; }
        public String EntityName { get; set; }
        public String CodEntity { get; set; }
        public String DescEntity { get; set; }
        public String FormattedDescEntity { get; set; }

    }
}
