/*
 * Maps settings objects to flat key/value lists and back by reflection, leaving the storage format
 * to subclasses that implement Serialize and Deserialize. Metadata for the settings type is
 * fetched once in the constructor. GetValues uses it to produce pairs keyed by SerializeName,
 * descending one level into properties whose type is itself a settings class. SetValues routes
 * each incoming pair either to a top-level property or into such a nested settings object.
 * GetValue and SetValue do the per-property conversions: nullable unwrapping, defaults for null, a
 * fixed text form for DateTime, enum parsing and Convert.ChangeType for the rest.
 */
namespace Dorlevel.Framework.Settings
{
    using Dorlevel.Framework.Utils.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Referans nesneden yola çıkarak setting nesnesini üreten abstract class.
    /// </summary>
    public abstract class NSettingsSerializer
    {
        /// <summary>
        /// Metadata of the top-level settings type only; nested settings types have their metadata
        /// looked up again on each use.
        /// </summary>
        private NSettingsMetadata _metadata;

        /// <summary>
        /// Protected so subclasses can instantiate the settings type in Deserialize.
        /// </summary>
        protected Type _settingType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settingType">Setting nesnesi tipi</param>
        public NSettingsSerializer(Type settingType)
        {
            this._metadata = NSettingsMetadata.GetSettingMetadata(settingType);
            this._settingType = settingType;
        }

        public abstract void Serialize(NSettingsBase settings);

        public abstract NSettingsBase Deserialize();

        /// <summary>
        /// Setting nesnesi içindeki alanların değerlerini döndürür
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected List<KeyValuePair<string, object>> GetValues(NSettingsBase settingsObj)
        {
            List<KeyValuePair<string, object>> keyvalues = new List<KeyValuePair<string, object>>();

            // Nested settings properties are flattened into the same list, so a nested key and a
            // top-level key with the same SerializeName would both appear.
            foreach (var metadata in this._metadata.Properties.Values)
            {
                if (metadata.PropertyInfo.PropertyType.IsSubclassOf(typeof(NSettingsBase)))
                {
                    List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();

                    NSettingsMetadata settingMetadata = NSettingsMetadata.GetSettingMetadata(metadata.PropertyInfo.PropertyType);
                    //
                    var currentOpts = GetValue(settingsObj, metadata.PropertyInfo) as NSettingsBase;
                    // A null nested object contributes no keys at all, rather than keys holding
                    // default values.
                    if (currentOpts == null)
                    {
                        continue;
                    }

                    // Only one level is flattened: a settings-typed property inside a nested
                    // object is read through GetValue like any other value.
                    foreach (var property in settingMetadata.Properties.Values)
                    {
                        values.Add(
                            new KeyValuePair<string, object>(property.SerializeName, GetValue(currentOpts, property.PropertyInfo))
                        );
                    }

                    keyvalues.AddRange(values);
                }
                else
                {
                    keyvalues.Add(
                        new KeyValuePair<string, object>(metadata.SerializeName, GetValue(settingsObj, metadata.PropertyInfo))
                    );
                }
            }

            return keyvalues;
        }

        /// <summary>
        /// Pairs are keyed by the property's metadata Name, not its SerializeName; only properties
        /// carrying an NSettingAttribute with Serialize set are included, and nested settings
        /// objects are not descended into.
        /// </summary>
        protected List<KeyValuePair<string, object>> GetAttributes(NSettingsBase settingsObj)
        {
            List<KeyValuePair<string, object>> attributes = new List<KeyValuePair<string, object>>();

            foreach (var metadata in this._metadata.Properties.Values)
            {
                var attr = metadata.PropertyInfo.GetCustomAttributes(typeof(NSettingAttribute), true);

                // Only the first NSettingAttribute found is considered.
                if (attr.Length == 0 || !((NSettingAttribute)attr[0]).Serialize)
                {
                    continue;
                }

                NSettingAttribute settingAttr = (NSettingAttribute)attr[0];
                attributes.Add(new KeyValuePair<string, object>(metadata.Name, settingAttr));
            }

            return attributes;
        }

        /// <summary>
        /// Same filter as GetAttributes, but each entry bundles the current value, the attribute
        /// and the declared property type; Dictionary.Add throws ArgumentException if two
        /// properties share a Name.
        /// </summary>
        protected Dictionary<string, object> GetJsonMetadata(NSettingsBase settingsObj)
        {
            Dictionary<string, object> attributes = new Dictionary<string, object>();

            foreach (var metadata in this._metadata.Properties.Values)
            {
                var attr = metadata.PropertyInfo.GetCustomAttributes(typeof(NSettingAttribute), true);

                if (attr.Length == 0 || !((NSettingAttribute)attr[0]).Serialize)
                {
                    continue;
                }

                NSettingAttribute settingAttr = (NSettingAttribute)attr[0];
                attributes.Add(
                    metadata.Name,
                    new NSettingJsonMetadata
                    {
                        Value = GetValue(settingsObj, metadata.PropertyInfo),
                        SettingAttribute = settingAttr,
                        PropertyType = metadata.PropertyInfo.PropertyType
                    }
                );
            }

            return attributes;
        }

        /// <summary>
        /// Verilen setting nesnesi üzerine gerekli ayarları yapar
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="values"></param>
        protected void SetValues(NSettingsBase settings, List<KeyValuePair<string, object>> values)
        {
            // Top-level properties whose type derives from NSettingsBase; the query is lazy and is
            // re-evaluated for each key below.
            var settingsProperty = this._metadata.Properties.Where(t => t.Value.PropertyInfo.PropertyType.IsSubclassOf(typeof(NSettingsBase)));

            // Keys found neither at the top level nor in any nested settings type are ignored
            // without error.
            foreach (var attr in values)
            {
                NSettingPropertyMetadata metadata = null;
                //
                this._metadata.Properties.TryGetValue(attr.Key, out metadata);

                // A key that names a top-level property is set there and is not offered to nested
                // objects.
                if (metadata.Assigned())
                {
                    this.SetValue(settings, metadata.PropertyInfo, attr.Value);
                }
                else if (settingsProperty.Any())
                {
                    // Symbol options gibi ielri nesneler için set etme
                    foreach (var symOpt in settingsProperty.Select(t => t.Value))
                    {
                        // Setting tipinin metadatası
                        NSettingsMetadata symMetadata = NSettingsMetadata.GetSettingMetadata(symOpt.PropertyInfo.PropertyType);
                        // Key değerini bulamadıysa bu propertyi atla
                        symMetadata.Properties.TryGetValue(attr.Key, out metadata);
                        // TryGetValue leaves metadata null on a miss, so nested types lacking the
                        // key are skipped; a key present in several nested types is written into
                        // each of them.
                        if (!metadata.Assigned())
                        {
                            continue;
                        }

                        // Set edildiği propertiyi bulmaya çalış
                        NSettingsBase currentOpts = GetValue(settings, symOpt.PropertyInfo) as NSettingsBase;
                        // A missing nested object is created with its parameterless constructor
                        // and attached, so the first matching key brings it into existence and
                        // later keys go into that same instance.
                        if (currentOpts == null)
                        {
                            var opts = Activator.CreateInstance(symOpt.PropertyInfo.PropertyType) as NSettingsBase;
                            SetValue(opts, metadata.PropertyInfo, attr.Value);
                            SetValue(settings, symOpt.PropertyInfo, opts);
                        }
                        else
                        {
                            SetValue(currentOpts, metadata.PropertyInfo, attr.Value);
                            SetValue(settings, symOpt.PropertyInfo, currentOpts);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting nesnesinde property class ından değer okunması isteniyorsa
        /// Bu fonksiyon ile değeri okuyup return eder
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="pInfo"></param>
        /// <returns></returns>
        private object GetValue(NSettingsBase setting, PropertyInfo pInfo)
        {
            //int -> Int32                                    
            //Int32 -> Int32                                  
            //Boolean -> Boolean                              
            //string -> String                                
            //NameValueCollection -> NameValueCollection      
            //Nullable<double> -> Double
            //Nullable<bool> -> Boolean

            Type t = pInfo.PropertyType;
            // Nullable<T> is unwrapped so the null case below yields T's default; for example an
            // int? holding null is reported as 0, not null.
            if (t.IsValueType && t.IsGenericType)
            {
                if (t.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    t = t.GetGenericArguments()[0];
                }
            }

            var value = pInfo.GetValue(setting, null);
            if (value.NotAssigned())
            {
                value = GetDefault(t);
            }

            // DateTime values, including non-null DateTime? values, leave as text in "dd.MM.yyyy
            // HH:mm:ss" form, matching the pattern SetValue parses.
            if (Type.GetTypeCode(t) == TypeCode.DateTime)
            {
               value = Convert.ToDateTime(value).ToString("dd.MM.yyyy HH:mm:ss");
            }

            return value;
        }

        /// <summary>
        /// Setting nesnesinde property class ına değer aktarılması isteniyorsa
        /// Bu fonksiyon ile değeri yazıyoruz.
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="pInfo"></param>
        /// <param name="value"></param>
        private void SetValue(NSettingsBase setting, PropertyInfo pInfo, object value)
        {
            //int -> Int32                                    
            //Int32 -> Int32                                  
            //Boolean -> Boolean                              
            //string -> String                                
            //NameValueCollection -> NameValueCollection      
            //Nullable<double> -> Double
            //Nullable<bool> -> Boolean
            Type t = GetPropertyType(pInfo.PropertyType);

            // A null incoming value becomes the default of the underlying type, so an int?
            // property is set to 0, never back to null.
            if (value.NotAssigned())
            {
                value = GetDefault(t);
            }
            else
            {
                if (Type.GetTypeCode(t) == TypeCode.DateTime)
                {
                    System.Globalization.DateTimeFormatInfo info = new System.Globalization.DateTimeFormatInfo();
                    info.ShortDatePattern = "dd.MM.yyyy";
                    info.LongDatePattern = "dd.MM.yyyy HH:mm:ss";
                    // A freshly constructed DateTimeFormatInfo is culture-independent, so text in
                    // GetValue's format is parsed the same way regardless of the machine culture.
                    value = Convert.ToDateTime(value, info);
                }
                else if (t.IsEnum)
                {
                    // Enum.Parse accepts the member name, as Serialize writes it, or a numeric
                    // string; the match is case-sensitive.
                    value = Enum.Parse(t, value.ToString());
                }
                else
                {
                    // Turns strings such as "10" into Int32 10 or "true" into Boolean true; an
                    // object already of exactly the target type, such as a nested settings
                    // instance, is returned unchanged.
                    value = Convert.ChangeType(value, t);
                }
            }

            pInfo.SetValue(setting, value, null);
        }

        /// <summary>
        /// Nullable tipleri dönüp, standart tipleri döndürmek
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Type GetPropertyType(Type type)
        {
            // Primitives cannot be Nullable<T>, so they return at once; Nullable<T> yields T, and
            // any other type is returned as is.
            if (type.IsPrimitive)
            {
                return type;
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return type.GetGenericArguments()[0];
            }

            return type;
        }

        /// <summary>
        /// Verilen tipin default degerini dödürür
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static object GetDefault(Type type)
        {
            // Value types get their zeroed instance (0, false, or the enum value 0), strings get
            // an empty string rather than null, and other reference types get null.
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            else if (Type.GetTypeCode(type) == TypeCode.String)
            {
                return string.Empty;
            }

            return null;
        }
    }
}
