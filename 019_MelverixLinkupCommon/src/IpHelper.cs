/*
 * Tests whether an address lies in the 10/8, 172.16/12 or 192.168/16 private ranges. It also turns
 * IPv4 or IPv6 addresses into IPv4 text, using MapToIPv4 for IPv6.
 */
using System.Net;
using System.Net.Sockets;

namespace Melverix.Linkup.Common
{
    public static class IpHelper
    {
        /// <summary>
        /// 是否为内网地址
        /// </summary>
        /// <param name="ipv4Address"></param>
        /// <returns></returns>
        public static bool IsPrivateIp(string ipv4Address)
        {
            IPAddress ip;
            if (IPAddress.TryParse(ipv4Address, out ip))
            {
                byte[] ipBytes = ip.GetAddressBytes();

                // 10.0.0.0/8
                if (ipBytes[0] == 10)
                {
                    return true;
                }

                // 172.16.0.0/12
                if (ipBytes[0] == 172 && ipBytes[1] >= 16 && ipBytes[1] <= 31)
                {
                    return true;
                }

                // 192.168.0.0/16
                if (ipBytes[0] == 192 && ipBytes[1] == 168)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 将ip地址（IPv4、IPv6）格式化为IPv4
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetIpv4Address(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return null;
            }

            if (System.Net.IPAddress.TryParse(ip, out var address))
            {
                // The input string is returned as typed, not reformatted from the parsed address.
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return ip;

                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                    return address.MapToIPv4().ToString();

                return null;
            }

            return null;
        }

        /// <summary>
        /// 将ip地址（IPv4、IPv6）格式化为IPv4
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetIpv4Address(IPAddress ip)
        {
            // Unlike the string overload, a null argument throws here instead of returning null.
            if (ip.AddressFamily == AddressFamily.InterNetwork)
                return ip.ToString();

            if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                return ip.MapToIPv4().ToString();
            return null;
        }
    }
}
