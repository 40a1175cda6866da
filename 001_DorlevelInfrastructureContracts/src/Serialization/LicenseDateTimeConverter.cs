/*
 * Json.NET converter that writes DateTime values as day-first text in the form dd.MM.yyyy
 * HH:mm:ss. It reads JSON strings back through Convert.ToDateTime, using a format provider with
 * matching day-first patterns. A JSON null is accepted only for Nullable<DateTime> targets. Any
 * other non-string token throws.
 */
namespace Dorlevel.Infrastructure.Contracts.Serialization
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Globalization;

    public class LicenseDateTimeConverter : DateTimeConverterBase
    {
        private static long milliseconds = new DateTime(1970, 1, 1).Ticks / 10000;

        public override object ReadJson(JsonReader reader, Type objectType,
                                                object existingValue, JsonSerializer serializer)
        {
            bool isNullable = false;
            // Checks for Nullable<T> to find whether a null token may be returned as null instead of
            // throwing.
            if (objectType.IsValueType && objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                isNullable = true;
            }

            if (reader.TokenType == JsonToken.Null)
            {
                if (!isNullable)
                    throw new Exception("Cannot convert null value to " + objectType.ToString());

                return null;
            }

            if (reader.TokenType != JsonToken.String)
                throw new Exception(string.Format("Unexpected token parsing date. Expected String, got {0}", reader.TokenType));

            var value = (string)reader.Value;
            // A new DateTimeFormatInfo starts from invariant settings; only its date patterns are
            // replaced here, to match the day-first text that WriteJson emits.
            var format = new DateTimeFormatInfo
            {
                LongDatePattern = "dd.MM.yyyy HH:mm:ss",
                ShortDatePattern = "dd.MM.yyyy"
            };

            return Convert.ToDateTime(value, format);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string strValue;
            if (value is DateTime)
            {
                // Any other value, including null, throws. The time is written only to the second,
                // so milliseconds and any time-zone information are lost on a round trip.
                strValue = ((DateTime)value).ToString("dd.MM.yyyy HH:mm:ss");
            }
            else
            {
                throw new Exception("Expected date object value.");
            }

            writer.WriteValue(strValue);
        }
    }
}
