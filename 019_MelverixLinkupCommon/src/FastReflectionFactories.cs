namespace Melverix.Linkup.Common
{
    /// <summary>
    /// Shared factories, so every cache builds its entries the same way.
    /// </summary>
    public static class FastReflectionFactories
    {
        public static MethodInvokerFactory MethodInvokerFactory { get; } = new MethodInvokerFactory();
    }
}
