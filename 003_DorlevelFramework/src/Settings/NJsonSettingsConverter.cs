/*
 * A Json.NET converter for any NSettingsBase type that writes the object's own JSON plus one extra
 * Metadata member holding the dictionary passed to the constructor.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Framework.Utils.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Framework.Settings
{
    public class NJsonSettingsConverter : JsonConverter
    {
        private Dictionary<string, object> _metadata;
        public NJsonSettingsConverter(Dictionary<string, object> metadata)
        {
            _metadata = metadata;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // JObject.FromObject uses a serializer built from the default settings, not the one
            // passed in, so this converter, which is registered only through serializeSettings, is
            // not re-entered for the same object. If the object already has a member named
            // Metadata, Add throws.
            JObject json = JObject.FromObject(value);
            json.Add("Metadata", JToken.FromObject(_metadata));
            json.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return (typeof(NSettingsBase)).IsAssignableFrom(objectType);
        }


    }
}
