using System.Collections.Generic;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// One poll of the http connect mode: the packages to send and the highest serial number received
    /// so far.
    /// </summary>
    public class HttpSessionPostMessageArgs
    {
        public int HighestReceivedPackageSerialNumber { get; set; }

        public List<HttpPackage> PackageList { get; set; }
    }

    /// <summary>
    /// The server's answer to a poll: the highest serial number of the posted packages it accepted
    /// and the packages it has for the staff.
    /// </summary>
    public class HttpSessionPostMessageResult
    {
        public int HighestReceivedPackageSerialNumber { get; set; }

        public List<HttpPackage> PackageList { get; set; }
    }
}
