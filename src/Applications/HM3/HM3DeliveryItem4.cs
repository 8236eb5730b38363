/*
 * A separate HM3DeliveryItem subtype with the same layout and handlers.
 */
namespace IxmeTia.Applications.HM3
{
    public class HM3DeliveryItem4:HM3DeliveryItem
    {
        public HM3DeliveryItem4() { }
    }
}
