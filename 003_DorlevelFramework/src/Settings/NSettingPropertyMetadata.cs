/*
 * Describes one serialized settings property as LoadMetadata builds it. Name is the property name,
 * SerializeName is the storage key under which NSettingsMetadata.Properties indexes it, and
 * PropertyInfo is the reflected property itself.
 */
using System;
using System.Reflection;

namespace Dorlevel.Framework.Settings
{
    internal sealed class NSettingPropertyMetadata
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Type _type;
        public Type Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _serializeName;
        public string SerializeName
        {
            get { return _serializeName; }
            set { _serializeName = value; }
        }

        private PropertyInfo _propertyInfo;
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
            set { _propertyInfo = value; }
        }
    }
}
