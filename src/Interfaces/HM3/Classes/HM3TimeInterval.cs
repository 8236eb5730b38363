/*
 * Describes a canteen time interval read from JSON: a start time, an end time and a function code.
 * A custom converter decodes the function from the raw value's text, so it accepts a JSON number
 * or a string. Writing the function back to JSON is not supported.
 */
using System;
using Newtonsoft.Json;
using ZTConfiguration;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public enum TimeIntervalFunction
    {
        /// <summary>
        /// Explicit numbers line up with the codes the converter checks; Init (3) has no case
        /// there.
        /// </summary>
        Open = 0,
        Close = 1,
        Download = 2,
        Init = 3
    }   // TimeIntervalFunction

    public class HM3TimeInterval
    {
        [JsonProperty("timeStart")]
        public TimeSpan TimeStart
        {
            get;
            set;
        }

        [JsonProperty("timeEnd")]
        public TimeSpan TimeEnd
        {
            get;
            set;
        }

        [JsonProperty("function")]
        [JsonConverter(typeof(TimeIntervalFunctionConverter))]
        public TimeIntervalFunction Function
        {
            get;
            set;
        }
    }

    public class TimeIntervalFunctionConverter : JsonConverter
    {
        /// <summary>
        /// Determines whether this instance can convert the specified object type.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>
        ///   <c>true</c> if this instance can convert the specified object type; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanConvert(Type objectType)
        {
            // Returns true for any type; the converter is attached through the attribute on
            // Function.
            return true;
        }   // CanConvert

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The token is compared as text: "0" gives Open, "2" gives Download, and anything
            // else, including "1" and "3", gives Close, so reading never produces Init. A JSON
            // null has no Value and throws here.
            string val = reader.Value.ToString();
            switch (val)
            {
                case "0":
                    return TimeIntervalFunction.Open;

                case "2":
                    return TimeIntervalFunction.Download;

                default:
                    return TimeIntervalFunction.Close;
            }
        }   // ReadJson

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Serializing an object that uses this converter throws.
            throw new System.NotSupportedException();
        }
    }
}
