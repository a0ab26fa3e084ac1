/*
 * Result of SocketPackageConverter.FromBytes, where Successful is true only when a package was
 * deserialized.
 */
namespace Melverix.Linkup.SocketContract
{
    public class SocketPackageConverterFromBytesResult
    {
        public bool Successful { get; set; }

        public SocketPackage SocketPackage { get; set; }
    }
}
