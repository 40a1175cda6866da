using Newtonsoft.Json;
using System;

namespace Dorlevel.Infrastructure.Contracts.Serialization
{
    public class LicenseDateTimeConverter : Newtonsoft.Json.Converters.DateTimeConverterBase
    {
        private static long milliseconds = new DateTime(1970, 1, 1).Ticks / 10000;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            bool nullable = false;
            var type = objectType;
            if ((objectType.IsValueType) && (objectType.IsGenericType))
            {
                if (objectType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    type = Nullable.GetUnderlyingType(objectType);
                    nullable = true;
                }
            }

            if (reader.TokenType == JsonToken.Null)
            {
                if (!nullable)
                    throw new Exception("Cannot convert null value to " + objectType.ToString());

                return null;
            }

            if (reader.TokenType != JsonToken.String)
                throw new Exception(string.Format("Unexpected token parsing date. Expected String, got {0}", reader.TokenType.ToString()));
            var s = (String)reader.Value;
            System.Globalization.DateTimeFormatInfo provider = new System.Globalization.DateTimeFormatInfo();
            provider.LongDatePattern = "dd.MM.yyyy HH:mm:ss";
            provider.ShortDatePattern = "dd.MM.yyyy";
            return Convert.ToDateTime(s, provider);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string sTemp;
            if (value is DateTime)
            {
                sTemp = ((DateTime)value).ToString("dd.MM.yyyy HH:mm:ss");
            }
            else
            {
                throw new Exception("Expected date object value.");
            }
            writer.WriteValue(sTemp);
        }
    }
}
