/*
 * Subclasses the HM3 delivery item without adding behaviour; the parameterless constructor only
 * chains to the base constructor.
 */
using System.Windows.Forms;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.Applications.HM3
{
    /// <summary>
    /// Overridden HM3 Documents Delivery Item.
    /// </summary>
    public class HM3DeliveryItem3 : HM3DeliveryItem
    {
        public HM3DeliveryItem3() : base()
        { 
        }
    }
}
