/*
 * Carries one received SocketPackage to subscribers of SocketMessageReceivedEvent.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.SocketContract;

    public class SocketMessageReceivedEventArgs
    {
        public SocketMessageReceivedEventArgs(SocketPackage socketPackage)
        {
            this.SocketPackage = socketPackage;
        }

        /// <summary>
        /// Set only in the constructor, so subscribers share one fixed package.
        /// </summary>
        public SocketPackage SocketPackage { get; private set; }
    }
}
