/*
 * Exposes one read-only flag, HandleHttpRequestThrowException, for HTTP request handling.
 */
namespace Melverix.Linkup.Client.Core
{
    public interface IConsoleService
    {
        bool HandleHttpRequestThrowException { get; }
    }
}
