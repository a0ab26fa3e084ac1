/*
 * Defines reading and writing one property value on a given object instance.
 */
namespace Melverix.Linkup.Common;

public interface IPropertyAccessor
{
    object GetValue(object instance);
    void SetValue(object instance, object value);
}
