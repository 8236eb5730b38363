/*
 * Read-only Newtonsoft converters that turn the short codes sent by the HM3 service into enum
 * values for HM3Configuration. Each ReadJson takes the token's raw value as text and maps it. An
 * unrecognised code falls back to a default instead of failing. Writing is not supported, so
 * serializing a property that uses either converter throws.
 */
using System;
using Newtonsoft.Json;
using ZTConfiguration;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class ServiceTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null leaves reader.Value null, so ToString throws here.
            string json = reader.Value.ToString();

            switch (json)
            {
                case "0":
                    return HM3ServiceType.NOT_ACTIVE;
                case "P":
                    return HM3ServiceType.BREAKFAST;
                case "C":
                    return HM3ServiceType.LUNCH;
                case "A":
                    return HM3ServiceType.DINNER;
                case "B":
                    return HM3ServiceType.SNACK;
                case "M":
                    return HM3ServiceType.MIDNIGHT;
                // Any unrecognised code is treated like "0", so the service type reads as
                // NOT_ACTIVE.
                default:
                    return HM3ServiceType.NOT_ACTIVE;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    public class OpenMissingMenuTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string json = reader.Value.ToString();
            switch (json)
            {
                case "G":
                    return HM3OpenOnMissingMenu.FIRST_MENU;
                // "D" and every other code, apart from "G", map to CREATE_NEW_ONE.
                case "D":
                default:
                    return HM3OpenOnMissingMenu.CREATE_NEW_ONE;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
