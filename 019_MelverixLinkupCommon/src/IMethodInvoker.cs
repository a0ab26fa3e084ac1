namespace Melverix.Linkup.Common;

/// <summary>
/// Because parameters is params, arguments can follow the instance inline.
/// </summary>
public interface IMethodInvoker
{
    /// <summary>
    /// Invokes the method.
    /// </summary>
    /// <param name="instance">The instance.</param>
    /// <param name="parameters">The parameters.</param>
    object Invoke(object instance, params object[] parameters);
}
