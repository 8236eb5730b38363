/*
 * Holds one bar's numeric value, description text, hex color string and description font size as
 * plain get/set properties with no checks or defaults.
 */
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.HostApplication {
   public class BarData {

      private double _value;
      private string _description;
      private string _hexColor;
      private FontDimension _fontDimension;

      public double Value { get { return _value; } set { _value = value; } }
      public string Description { get { return _description; } set { _description = value; } }
      public string HexColor { get { return _hexColor; } set { _hexColor = value; } }

      /// <summary>
      /// Exposes _fontDimension under a name that ties it to the Description text.
      /// </summary>
      public FontDimension DescriptionFontDimension { get { return _fontDimension; } set { _fontDimension = value; } }

      public BarData() { }
   
   }
}
