/*
 * Holds one setting's value together with its NSettingAttribute and the property's type, as plain
 * settable properties with no checks. Every member starts null.
 */
using System;
using Newtonsoft.Json;

namespace Dorlevel.Framework.Settings
{
    public sealed class NSettingJsonMetadata
    {
        private object _value;
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private NSettingAttribute _settingAttribute;
        public NSettingAttribute SettingAttribute
        {
            get { return _settingAttribute; }
            set { _settingAttribute = value; }
        }

        private Type _propertyType;
        public Type PropertyType
        {
            get { return _propertyType; }
            set { _propertyType = value; }
        }
    }
}
