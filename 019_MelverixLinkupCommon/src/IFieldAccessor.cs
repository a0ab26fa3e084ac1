namespace Melverix.Linkup.Common;

/// <summary>
/// Defines methods to support setting and getting value to a specified field.  
/// </summary>
public interface IFieldAccessor
{
    /// <summary>
    /// Gets Object value from the specified field.
    /// </summary>
    object GetValue(object instance);
}
