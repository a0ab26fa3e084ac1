/*
 * Generic payload holding one message of type T; derived classes may replace it.
 */
namespace Melverix.Linkup.Client.Core
{
    public class MessageReceivedEventArgs<T>
    {
        public T Message { get; protected set; }

        public MessageReceivedEventArgs(T message)
        {
            Message = message;
        }
    }
}
