/*
 * Chooses GET or POST for an API call; GET is the zero default.
 */
namespace Melverix.Linkup.Client.Core
{
    public enum CallAPIMethod
    {
        GET = 0,
        POST = 1,
    }
}
