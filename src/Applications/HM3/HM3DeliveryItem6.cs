/*
 * Adds an HM3DeliveryItem subtype with no members of its own.
 */
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HM3 {
    public class HM3DeliveryItem6 : HM3DeliveryItem {
    }
}
