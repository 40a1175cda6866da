/*
 * An attribute placed once on a settings property to give its setting type, display text and
 * storage key; the parameterless constructor uses NSettingType.Default.
 */
using System;
using Newtonsoft.Json;

namespace Dorlevel.Framework.Settings
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NSettingAttribute : Attribute
    {
        [JsonProperty]
        public NSettingType Type;
        [JsonProperty]
        public string Category;
        [JsonProperty]
        public string Description;
        [JsonProperty]
        public bool Visible;
        [JsonProperty]
        public bool Readonly;
        [JsonProperty]
        public bool Serialize;
        [JsonProperty]
        public string SerializeName;
        [JsonProperty]
        public string DisplayName;
        [JsonProperty]
        public bool Required;
        [JsonProperty]
        public string DefaultValue;

        public NSettingAttribute() : this(NSettingType.Default) { }
        /// <summary>
        /// By default a setting is visible, writable, in category Ayarlar, serialized and has an
        /// empty DefaultValue. Required stays false and the text fields stay null, and a null
        /// SerializeName makes LoadMetadata use the property name.
        /// </summary>
        public NSettingAttribute(NSettingType type)
        {
            Type = type;
            Visible = true;
            Readonly = false;
            Category = "Ayarlar";
            Serialize = true;
            DefaultValue = string.Empty;
        }
    }
}
