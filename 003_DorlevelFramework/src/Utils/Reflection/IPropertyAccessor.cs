/*
 * Gets and sets one property on an instance and returns its description.
 */
namespace Dorlevel.Framework.Utils.Reflection
{
    public interface IPropertyAccessor
    {
        void SetValue(object instance, object value);
        object GetValue(object instance);
        NPropertyInfo GetPropertyInfo();
    }
}
