/*
 * Prism pub/sub event whose payload carries the request arguments, a URI string and an integer
 * Sign, all set once in the constructor and read-only afterwards.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class APIRequestEvent : PubSubEvent<APIRequestEventArgs>
    {
    }

    public class APIRequestEventArgs
    {
        public ApiRequestArgs Args { get; private set; }
        public string Uri { get; private set; }
        public int Sign { get; private set; }

        public APIRequestEventArgs(ApiRequestArgs args, string uri, int sign)
        {
            Args = args;
            Uri = uri;
            Sign = sign;
        }
    }
}
