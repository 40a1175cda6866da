/*
 * Reads and writes one property by calling PropertyInfo.GetValue and SetValue on each access. The
 * property is either looked up by type and name or passed in as a PropertyInfo. The name-based
 * constructor throws on the same inputs as the compiled accessor.
 */
using System;

using System.Reflection;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Reflection
{
    public class ReflectedPropertyAccessor : IPropertyAccessor
    {
        private PropertyInfo _property;
        private NPropertyInfo _propertyInfo;

        public ReflectedPropertyAccessor(Type type, string propertyName)
        {
            if (type.NotAssigned())
            {
                throw new ArgumentNullException("type");
            }
            if (propertyName.NotAssigned())
            {
                throw new ArgumentNullException("propetyName");
            }
            _property = type.GetProperty(propertyName);
            if (_property.NotAssigned())
            {
                throw new Exception(string.Format("{0} is not a property for type {1}", propertyName, type.AssemblyQualifiedName));
            }

            _propertyInfo = new NPropertyInfo { Name = propertyName, PropertyType = _property.PropertyType };
        }

        /// <summary>
        /// Takes the PropertyInfo as given, so its declaring type decides which instances GetValue
        /// accepts.
        /// </summary>
        public ReflectedPropertyAccessor(PropertyInfo property)
        {
            if (property.NotAssigned())
            {
                throw new ArgumentNullException("property");
            }
            _property = property;

            _propertyInfo = new NPropertyInfo { Name = property.Name, PropertyType = _property.PropertyType };
        }

        public void SetValue(object instance, object value)
        {
            // The public setter is looked up on every call; without one the value is dropped
            // without notice.
            if (_property.GetSetMethod().Assigned())
            {
                _property.SetValue(instance, value, null);
            }
        }

        public object GetValue(object instance)
        {
            // Passes no index arguments, so only non-indexed properties can be read this way.
            return _property.GetValue(instance, null);
        }

        public NPropertyInfo GetPropertyInfo()
        {
            return _propertyInfo;
        }

    }
}
