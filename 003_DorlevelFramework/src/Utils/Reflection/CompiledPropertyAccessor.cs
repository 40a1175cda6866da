using System;

using System.Linq.Expressions;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Reflection
{
    public class CompiledPropertyAccessor : IPropertyAccessor
    {
        public CompiledPropertyAccessor(Type type, string propertyName)
        {

        }

        public void SetValue(object instance, object value)
        {
            throw new NotImplementedException();
        }

        public object GetValue(object instance)
        {
            throw new NotImplementedException();
        }

        public NPropertyInfo GetPropertyInfo()
        {
            throw new NotImplementedException();
        }
    }
}
