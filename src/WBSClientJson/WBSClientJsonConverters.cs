/*
 * Custom Newtonsoft.Json converters that read dates, times, colours, booleans and numbers from the
 * string forms web services send. Every converter here is read-only: WriteJson throws
 * NotSupportedException, so none of them can serialize. The strict variants throw FormatException
 * on unknown input. The _AllowNotValid variants and the colour converter fall back to a default
 * instead: MinValue, false, 0 or black. The date converters share the private TryParse helper, and
 * the boolean converters share the true and false word lists.
 */
using System;
using System.Globalization;
using CommonUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Drawing;
using System.Linq;

namespace IxmeTia.WBSClientJson
{
    static class WBSClientJsonConverters 
    {
        /// <summary>
        /// Matched after trimming and upper-casing, so "s", " y " and "true" all count as true.
        /// </summary>
        private static readonly string[] trueValues  = { "S", "Y", "TRUE" };
        /// <summary>
        /// Only the strict BooleanConverter consults this list; the lenient variant treats
        /// everything outside trueValues as false.
        /// </summary>
        private static readonly string[] falseValues = { "N", "FALSE" };

        /// <summary>
        /// Wraps DateTime.ParseExact with the invariant culture and turns any exception into a
        /// false result with MinValue, so callers can try several formats in turn.
        /// </summary>
        private static bool TryParse(string dateString, string format, out DateTime parsedValue)
        {
            try
            {
                parsedValue = DateTime.ParseExact(dateString, format, CultureInfo.InvariantCulture);
                return true;

            }
            catch { }
            parsedValue = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// Lenient date reader: trims the text, then tries yyyyMMdd, yyyy-MM-dd and dd-MM-yyyy in
        /// that order. If none fits, it returns MinValue; for example "abc" or an empty string
        /// gives MinValue.
        /// </summary>
        public class DateTimeConverter_AllowNotValid : DateTimeConverterBase
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(DateTime));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // A null token value throws here, since ToString is called before any check.
                string date = reader.Value.ToString().Trim();

                DateTime parsedDate;

                // Try to parse with differents formats
                if (TryParse(date, "yyyyMMdd", out parsedDate))
                {
                    return parsedDate.Date;
                }

                if (TryParse(date,  "yyyy-MM-dd", out parsedDate))
                {
                    return parsedDate.Date;
                }

                if (TryParse(date, "dd-MM-yyyy", out parsedDate))
                {
                    return parsedDate.Date;
                }

                return DateTime.MinValue;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Strict date reader with the same formats and order as the lenient one. The text is not
        /// trimmed, so surrounding spaces make every format fail, and any unmatched text raises a
        /// FormatException that quotes the input.
        /// </summary>
        public class DateTimeConverter : DateTimeConverterBase
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(DateTime));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string date = reader.Value.ToString();

                DateTime parsedDate;

                // Try to parse with differents formats
                if (TryParse(date, "yyyyMMdd", out parsedDate))
                {
                    return parsedDate.Date;
                }

                if (TryParse(date, "yyyy-MM-dd", out parsedDate))
                {
                    return parsedDate.Date;
                }

                if (TryParse(date, "dd-MM-yyyy", out parsedDate))
                {
                    return parsedDate.Date;
                }

                throw new FormatException(string.Format("\"{0}\" is not a valid DateTime format.", date));
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Reads "h:m" or "h:m:s" text; for example, "12:30" gives 12 h 30 min and "8:05:10" gives
        /// 8 h 5 min 10 s.
        /// </summary>
        public class TimeSpanConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(TimeSpan));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string ts = reader.Value.ToString();

                // By default we'll return a TimeSpan.Zero
                try
                {
                    // This also covers empty text, which reads as zero.
                    if (ts.Contains(":") == false)
                    {
                        return TimeSpan.Zero;
                    }

                    string[] arrWorkShift = ts.Split(':');
                    
                    if (arrWorkShift.Length == 2)
                    {
                        // Parts are not range-checked, so "25:00" becomes one day and one hour,
                        // and "1:75" becomes 2 h 15 min.
                        return new TimeSpan(int.Parse(arrWorkShift[0]), int.Parse(arrWorkShift[1]), 0);
                    }
                    if (arrWorkShift.Length == 3)
                    {
                        return new TimeSpan(int.Parse(arrWorkShift[0]), int.Parse(arrWorkShift[1]), int.Parse(arrWorkShift[2]));
                    }

                    return TimeSpan.Zero;
                }
                catch (Exception exc)
                {
                    // A non-numeric part such as "ab:30" makes int.Parse throw, and that error is
                    // passed on to the serializer.
                    throw exc;
                }
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Turns the text into a Color through ColorsFunctions.GetColorFromRGB, and any failure
        /// there yields black. A null token still throws, because ToString runs outside the try.
        /// </summary>
        public class ColorConverter : JsonConverter
        {
        public override bool CanConvert(Type objectType)
        {
                return (objectType == typeof(Color));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string hexstring = reader.Value.ToString();

                try
                {
                    return ColorsFunctions.GetColorFromRGB(hexstring);
                }
                catch (Exception)
                {
                    return Color.Black;
                }
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Lenient boolean reader: only the trueValues words give true; "N", empty text and
        /// anything else give false.
        /// </summary>
        public class BooleanConverter_AllowNotValid : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(Boolean));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string boolValue = reader.Value.ToString().Trim().ToUpper();

                if (trueValues.Contains(boolValue))
                {
                    return true;
                }

                return false;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Strict boolean reader: trueValues give true and falseValues give false. Any other text,
        /// such as "X" or an empty string, raises FormatException quoting the trimmed, upper-cased
        /// value.
        /// </summary>
        public class BooleanConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(Boolean));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string boolValue = reader.Value.ToString().Trim().ToUpper();

                if (trueValues.Contains(boolValue))
                {
                    return true;
                }

                if (falseValues.Contains(boolValue))
                {
                    return false;
                }

                throw new FormatException(string.Format("\"{0}\" is not a valid boolean format.", boolValue));
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Parses with ParseHelper.TryParse and returns 0.0 when that fails; a null token throws at
        /// ToString.
        /// </summary>
        public class DoubleConverter_AllowNotValid : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(double));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                string value = reader.Value.ToString();

                double parsedValue;

                if (ParseHelper.TryParse(value, out parsedValue))
                {
                    return parsedValue;
                }

                return 0.0;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike the other converters, this one checks for a null token up front and reads it as
        /// 0.
        /// </summary>
        public class DecimalConverter_AllowNotValid : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(decimal));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // JSON might want to convert a string to a decimal, but will convert the string value like "23,12" to "2312", as it doesnt understands de decimal breaker ",".
                // For that reason, we force to return the value as a Decimal Type, but with Culture specified, and the result will be 23,12
                if (reader.Value == null)
                {
                    return 0m;
                }

                string value = reader.Value.ToString();

                decimal parsedValue;

                // The value might be "null"
                if (ParseHelper.TryParse(value, out parsedValue) == false)
                {
                    // Unparsable text gives 0 rather than an error, so callers cannot tell it
                    // apart from a real zero.
                    parsedValue = 0;
                }

                return parsedValue;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
