namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// What the dispatchers and handlers read of a package, whether it came by socket or by http.
    /// </summary>
    public interface IPackage
    {
        MessageType MessageType { get; set; }

        bool Encrypted { get; set; }

        /// <summary>
        /// JSON of the message; Base64 AES text while Encrypted is true.
        /// </summary>
        string Content { get; set; }
    }
}
