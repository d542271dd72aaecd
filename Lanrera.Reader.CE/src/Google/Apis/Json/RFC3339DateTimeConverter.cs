using Google.Apis.Util;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Google.Apis.Json
{
    /// <summary>Converts an object to and from JSON.</summary>
    public class RFC3339DateTimeConverter : JsonConverter
    {
        /// <inheritdoc />
        public override bool CanRead { get { return true; } }

        /// <inheritdoc />
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A token the reader has already parsed as a date is returned as is. Any other token is
            // cast to string, and parsing is left to Utilities.GetDateTimeFromString.
            if (reader.Value is DateTime)
            {
                return reader.Value;
            }
            string str = (string)reader.Value;
            return Utilities.GetDateTimeFromString(str);
        }

        /// <inheritdoc />
        public override bool CanConvert(System.Type objectType)
        {
            // Nullable DateTime is listed so that optional date properties use this converter too.
            return objectType == typeof(DateTime) || objectType == typeof(Nullable<DateTime>);
        }

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(Utilities.ConvertToString((DateTime)value));
        }
    }
}
