using Newtonsoft.Json;
using System;
using System.Text;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Frame of a package on the TCP connection: a 4-byte head (bytes 0-1 the mark 'M' 'L', bytes 2-3
    /// the body length as little-endian Int16), then the body, the UTF-8 JSON of the SocketPackage.
    /// </summary>
    public static class SocketPackageConverter
    {
        public const int HeadLength = 4;

        const byte Mark0 = (byte)'M';
        const byte Mark1 = (byte)'L';

        public static byte[] GetBytes(SocketPackage package)
        {
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(package));
            // The head holds the length in an Int16, so a larger body cannot be framed.
            if (body.Length > short.MaxValue)
            {
                throw new ArgumentException("Package too large: " + body.Length + " bytes.", nameof(package));
            }
            byte[] data = new byte[HeadLength + body.Length];
            data[0] = Mark0;
            data[1] = Mark1;
            data[2] = (byte)body.Length;
            data[3] = (byte)(body.Length >> 8);
            Buffer.BlockCopy(body, 0, data, HeadLength, body.Length);
            return data;
        }

        /// <summary>
        /// Reads a whole frame (head and body); a wrong mark or length or an unreadable body gives
        /// Successful = false.
        /// </summary>
        public static SocketPackageConverterFromBytesResult FromBytes(byte[] data)
        {
            SocketPackageConverterFromBytesResult result = new SocketPackageConverterFromBytesResult();
            if (data == null || data.Length < HeadLength || data[0] != Mark0 || data[1] != Mark1)
            {
                return result;
            }
            int length = data[2] | (data[3] << 8);
            if (length != data.Length - HeadLength)
            {
                return result;
            }
            try
            {
                result.SocketPackage = JsonConvert.DeserializeObject<SocketPackage>(Encoding.UTF8.GetString(data, HeadLength, length));
            }
            catch (JsonException)
            {
                return result;
            }
            result.Successful = result.SocketPackage != null;
            return result;
        }
    }
}
