/*
 * Json.NET converter that writes System.Type values as a short "FullName, AssemblyName" string and
 * reads them back with Type.GetType.
 */
using System;
using System.Reflection;
using System.Security;

using Newtonsoft.Json;
using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Serialization.Converters
{
    public class ClassTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Compares type names as strings, so it matches both the declared Type class and the
            // runtime type that Type instances have.
            return objectType.ToString() == "System.RuntimeType" || objectType.ToString() == "System.Type";
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var fullTypeName = (string)reader.Value;
            var fullTypeNameParts = fullTypeName.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // An assembly-qualified name with version, culture or key parts is cut to its first
            // two comma-separated parts, e.g. "A.B, Lib, Version=…" becomes "A.B, Lib".
            if (fullTypeNameParts.Length > 2)
            {
                fullTypeName = string.Format("{0}, {1}", fullTypeNameParts[0], fullTypeNameParts[1]);
            }
            // Type.GetType returns null when the name cannot be resolved.
            return Type.GetType(fullTypeName);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (!(value is Type))
            {
                writer.WriteValue(JsonToken.Null);
                return;
            }

            var type = (Type)value;
            // AssemblyName reduces the assembly's display name to its simple name, so the written
            // string carries no version, culture or key.
            writer.WriteValue(string.Format("{0}, {1}", type.FullName, new AssemblyName(type.Assembly.FullName).Name));
        }
    }
}
