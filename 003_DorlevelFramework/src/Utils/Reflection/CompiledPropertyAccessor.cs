/*
 * Reads and writes one named property through delegates compiled from expression trees once in the
 * constructor. It offers the same IPropertyAccessor calls as the reflection-based accessor.
 */
using System;

using System.Linq.Expressions;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Reflection
{
    public class CompiledPropertyAccessor : IPropertyAccessor
    {
        private Func<object, object> _getter;
        private Action<object, object> _setter;
        private NPropertyInfo _propertyInfo;

        public CompiledPropertyAccessor(Type type, string propertyName)
        {
            if (type.NotAssigned())
            {
                throw new ArgumentNullException("type");
            }
            if (propertyName.NotAssigned())
            {
                throw new ArgumentNullException("propetyName");
            }
            // A null type or name raises ArgumentNullException and an unknown name a plain
            // Exception, all before anything is compiled.
            var property = type.GetProperty(propertyName);
            if (property.NotAssigned())
            {
                throw new Exception(string.Format("{0} is not a property for type {1}", propertyName, type.AssemblyQualifiedName));
            }

            // The getter compiles to instance => (object)((type)instance).Property, so value-type
            // results are boxed and an instance of the wrong type fails at the cast.
            var instance = Expression.Parameter(typeof(object), "instance");
            var typedProperty = Expression.Property(Expression.Convert(instance, type), property);
            _getter = Expression.Lambda<Func<object, object>>(Expression.Convert(typedProperty, typeof(object)), instance).Compile();

            // GetSetMethod() finds only a public setter; without one _setter stays null and
            // SetValue does nothing.
            if (property.GetSetMethod().Assigned())
            {
                var value = Expression.Parameter(typeof(object), "value");
                // The value is converted to the property type inside the delegate, so a value that
                // cannot convert fails there at call time.
                _setter = Expression.Lambda<Action<object, object>>(
                    Expression.Assign(typedProperty, Expression.Convert(value, property.PropertyType)), instance, value).Compile();
            }

            _propertyInfo = new NPropertyInfo { Name = propertyName, PropertyType = property.PropertyType };
        }

        public void SetValue(object instance, object value)
        {
            if (_setter.Assigned())
            {
                _setter(instance, value);
            }
        }

        public object GetValue(object instance)
        {
            return _getter(instance);
        }

        public NPropertyInfo GetPropertyInfo()
        {
            return _propertyInfo;
        }
    }
}
