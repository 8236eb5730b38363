/*
 * Plain holder pairing an HM3 code with its description.
 */
using ZTUtilities;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Type
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

}
