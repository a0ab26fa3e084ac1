namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Envelope of one message in the http connect mode; the same fields as SocketPackage.
    /// </summary>
    public class HttpPackage : SocketPackage
    {
    }
}
