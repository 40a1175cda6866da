/*
 * Turns a settings object into a JSON string kept in JsonData and builds a settings object back
 * from that string. Serialize adds a Metadata member through NJsonSettingsConverter, while
 * Deserialize reads JsonData into _settingType with Json.NET's default settings.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Framework.Utils.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Framework.Settings
{
    public class NJsonSettingSerializer : NSettingsSerializer
    {
        private string _jsonData;
        public NJsonSettingSerializer(Type settingType)
            : base(settingType)
        {
        }

        public string JsonData
        {
            get { return _jsonData; }
            set { _jsonData = value; }
        }

        public override void Serialize(NSettingsBase settings)
        {
            var metadata = GetJsonMetadata(settings);

            var serializeSettings = new JsonSerializerSettings()
            {
                Converters = new List<JsonConverter> { new NJsonSettingsConverter(metadata) }
            };


            JsonData = JsonConvert.SerializeObject(settings, serializeSettings);
        }

        public override NSettingsBase Deserialize()
        {
            // JsonData must be set first, by Serialize or by a caller. The default settings ignore
            // JSON members that have no matching property, such as Metadata.
            return (NSettingsBase)JsonConvert.DeserializeObject(JsonData, _settingType);
        }
    }
}
