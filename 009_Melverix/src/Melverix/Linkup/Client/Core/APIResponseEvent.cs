/*
 * Prism pub/sub event whose payload pairs a response string with an integer Sign, both set in the
 * constructor and read-only afterwards.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class APIResponseEvent : PubSubEvent<APIResponseEventArgs>
    {
    }

    public class APIResponseEventArgs
    {
        public string Response { get; private set; }
        public int Sign { get; private set; }

        public APIResponseEventArgs(string response, int sign)
        {
            Response = response;
            Sign = sign;
        }
    }
}
