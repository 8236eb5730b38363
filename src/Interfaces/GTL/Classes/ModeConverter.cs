/*
 * Reads a one-letter mode code from JSON into the Mode enum: "O" gives Online, "F" gives Offline,
 * and "X" or any other text gives HandHeld. CanConvert accepts every type, so the converter relies
 * on being attached by attribute. Writing throws NotSupportedException.
 */
using Newtonsoft.Json;
using System;
using ZTConfiguration;

namespace IxmeTia.Interfaces.GTL.Classes
{
    public class ModeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string val = reader.Value.ToString();
            switch (val)
            {
                case "O":
                    return Mode.Online;
                case "F":
                    return Mode.Offline;
                case "X":
                default:
                    return Mode.HandHeld;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
