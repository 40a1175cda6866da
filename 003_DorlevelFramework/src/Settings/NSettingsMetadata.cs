/*
 * Builds, once per settings type, a map from storage key to property description. It does this by
 * reflecting over the type's public properties and its interfaces' properties that carry an
 * NSettingAttribute with Serialize set. Results are cached in a static ConcurrentDictionary shared
 * by all threads, and GetSettingMetadata fills that cache with double-checked locking on one
 * static mutex. While a type is being scanned, the metadata of property types that derive from
 * NSettingsBase is loaded into the cache too.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Settings
{
    internal sealed class NSettingsMetadata
    {
        /// <summary>
        /// The cache is keyed by settings type, and entries are only added, through TryAdd while
        /// the mutex is held.
        /// </summary>
        private static ConcurrentDictionary<Type, NSettingsMetadata> _metadataCache;
        private static object _mutex;

        private Type _settingType;
        public Type SettingType
        {
            get { return _settingType; }
            private set { _settingType = value; }
        }

        public Dictionary<string, NSettingPropertyMetadata> Properties;

        public NSettingsMetadata(Type type)
        {
            this.SettingType = type;
        }

        static NSettingsMetadata()
        {
            _mutex = new object();
            _metadataCache = new ConcurrentDictionary<Type, NSettingsMetadata>();
        }

        public static NSettingsMetadata GetSettingMetadata(Type settingType)
        {
            // Only types assignable to NSettingsBase are accepted; any other type throws before
            // the cache is touched.
            if (!typeof(NSettingsBase).IsAssignableFrom(settingType))
                throw new Exception(string.Format("Settings type must inherit from '{0}'", settingType.FullName));

            NSettingsMetadata retVal = null;
            _metadataCache.TryGetValue(settingType, out retVal);

            if (retVal.NotAssigned())
            {
                // The first lookup runs without the lock. On a miss, this method takes the lock
                // and looks again, so two threads that miss at the same time load the metadata
                // only once. The lock is re-entrant, which lets LoadMetadata call back into this
                // method for nested settings types.
                lock (_mutex)
                {
                    _metadataCache.TryGetValue(settingType, out retVal);
                    if (retVal.NotAssigned())
                    {
                        retVal = LoadMetadata(settingType);
                        _metadataCache.TryAdd(settingType, retVal);
                    }
                }
            }

            return retVal;
        }

        private static NSettingsMetadata LoadMetadata(Type settingType)
        {
            NSettingsMetadata metadata = new NSettingsMetadata(settingType);
            metadata.Properties = new Dictionary<string, NSettingPropertyMetadata>();

            //settings sınıfındaki özellikler yükleniyor
            foreach (var propertyInfo in metadata.SettingType.GetProperties())
            {
                // A property whose type strictly derives from NSettingsBase has its own metadata
                // loaded and cached here, and the result is discarded. The property itself is
                // still added below only if it has an NSettingAttribute.
                if (propertyInfo.PropertyType.IsSubclassOf(typeof(NSettingsBase)))
                {
                    GetSettingMetadata(propertyInfo.PropertyType);
                }

                var attributeArray = propertyInfo.GetCustomAttributes(typeof(NSettingAttribute), true);

                if (attributeArray.Length == 0) continue;
                // A property without the attribute, or with Serialize set to false, is skipped;
                // only the first attribute found is read.
                if (!((NSettingAttribute)attributeArray[0]).Serialize) continue;

                var settingAttribute = ((NSettingAttribute)attributeArray[0]);
                var propertyMetadata = new NSettingPropertyMetadata()
                    {
                        Name = propertyInfo.Name,
                        Type = propertyInfo.PropertyType,
                        SerializeName = string.IsNullOrEmpty(settingAttribute.SerializeName) ? 
                                        propertyInfo.Name : 
                                        settingAttribute.SerializeName,
                        PropertyInfo = propertyInfo
                    };

                // Dictionary.Add throws ArgumentException when two properties share a storage key,
                // for example a class property and an interface property that resolve to the same
                // SerializeName.
                metadata.Properties.Add(propertyMetadata.SerializeName, propertyMetadata);
            }

            //settings sınıfındaki interfacelerden özellikler yükleniyor
            foreach (var item in metadata.SettingType.GetInterfaces())
            {
                // Interface properties are read from each interface itself, so an attribute placed
                // there counts even when the implementing class property has none.
                foreach (var propertyInfo in item.GetProperties())
                {
                    var attributeArray = propertyInfo.GetCustomAttributes(typeof(NSettingAttribute), true);

                    if (attributeArray.Length == 0) continue;
                    if (!((NSettingAttribute)attributeArray[0]).Serialize) continue;

                    var settingAttribute = ((NSettingAttribute)attributeArray[0]);
                    var propertyMetadata = new NSettingPropertyMetadata()
                    {
                        Name = propertyInfo.Name,
                        Type = propertyInfo.PropertyType,
                        SerializeName = string.IsNullOrEmpty(settingAttribute.SerializeName) ?
                                        propertyInfo.Name :
                                        settingAttribute.SerializeName,
                        PropertyInfo = propertyInfo
                    };

                    metadata.Properties.Add(propertyMetadata.SerializeName, propertyMetadata);
                }
            }

            return metadata;
        }
    }
}
