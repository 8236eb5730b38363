/*
 * List item pairing a meal type with a dish; TypeCode reads the code from type, and isVisible is a
 * flag.
 */
using ZTGraphicLib.Controls;

namespace IxmeTia.Interfaces.HM3.Classes {
    public class HM3MealDishItem: ZTInvisibleListItem 
    {
       public HM3Type type {get; set;}
       public HM3Dish dish {get; set;}
       public string TypeCode {
         get { return type.Code; }
       }

       public bool isVisible {get; set;}
    }
}
