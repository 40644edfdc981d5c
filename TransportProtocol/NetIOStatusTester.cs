/*
 * Static helpers that test network reachability four ways: the WinINet connected-state flags,
 * pinging a list of hosts, pinging the configured local IP, and opening a TCP connection to the
 * configured server IP and port. Exceptions are caught in each case and reported as false or as a
 * failure message rather than rethrown. Outcomes are written to the console or returned as Chinese
 * status strings for display.
 */
using BELTEDEX.Common;
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace BELTEDEX.TransportProtocol
{
    public class NetIOStatusTester
    {
        /// <summary>
        /// 通过调用Wininet.dll中的InternetGetConnectedState方法判断本机网络连接状态
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        /// <summary>
        /// Flag bits set by InternetGetConnectedState: bit 1 for modem, bit 2 for LAN.
        /// </summary>
        private const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_LAN = 2;
        /// <summary>
        /// 判断本机网络连接状态
        /// </summary>
        public static bool GetLocalConnectionStatus()
        {
            int dwFlag = 0;
            if (!InternetGetConnectedState(ref dwFlag, 0))
            {
                Console.WriteLine("LocalConnectionStatus--未连网!");
                return false;
            }
            else
            {
                // Modem is checked before LAN. A connected state with neither bit set falls
                // through to false.
                if ((dwFlag & INTERNET_CONNECTION_MODEM) != 0)
                {
                    Console.WriteLine("LocalConnectionStatus--采用调制解调器上网。");
                    return true;
                }
                else if ((dwFlag & INTERNET_CONNECTION_LAN) != 0)
                {
                    Console.WriteLine("LocalConnectionStatus--采用网卡上网。");
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 通过调用PING方法判断网络是否连通
        /// </summary>
        /// <param name="urls"></param>
        /// <returns></returns>
        public static bool MyPing(string[] urls, out int errorCount)
        {
            bool result = true;
            Ping pingSender = new Ping();
            errorCount = 0;
            try
            {
                PingReply reply;
                for (int i=0;i<urls.Length;i++)
                {
                    // Each send blocks until a reply or the default timeout. A non-success status
                    // counts as one error and the loop continues.
                    reply = pingSender.Send(urls[i]);
                    if (reply.Status !=IPStatus.Success)
                    { result = false; errorCount++; }
                    Console.WriteLine("Ping " + urls[i] + "    " + reply.Status.ToString());
                }
                
            }
            catch
            {
                // An exception, such as an unresolvable host, ends the loop and counts every URL
                // as failed, including ones already answered. Example: an exception on the third
                // of three URLs gives errorCount 3.
                result = false;
                errorCount = urls.Length;

            }
            return result;
        }
            /// <summary>
            /// 通过Ping的方式检测本机IP
            /// </summary>
        public static string CheckLocalIp()
        {
            // Only reachability of this address by ping is tested.
            string localIP = UdpIpConfig.LOCALIP;

            if (Check(localIP))
            {
                return "网络正常！";
            }
            else
            {
                return "网络异常！";
            }
        }

        /// <summary>
        /// 通过Socket的方式检查服务器的主机IP和端口
        /// </summary>
        public static string CheckServerIp()
        {
            string communicationServerIP = UdpIpConfig.ServerIPAddress;
            // This port number is probed with a TCP connection in Check, so success needs a TCP
            // listener on it.
            int port = UdpIpConfig.UDPPORT;

            if (Check(communicationServerIP, port))
            {
                return "网络连接正常！";
            }
            else
            {
                return "网络连接异常！";
            }
        }

        public static bool Check(string ip, int port)
        {
            bool result = false;

            System.Net.Sockets.TcpClient tcpc = null;

            try
            {
                // The constructor connects synchronously. A refused or unresolved connection
                // throws and yields false; finally closes any client that was created.
                tcpc = new System.Net.Sockets.TcpClient(ip, port);
                if (tcpc.Connected)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (tcpc != null) tcpc.Close();
            }

            return result;
        }

        ///<summary>
        ///通过ping命令检查本机的网络状态
        ///</summary>
        ///<param name="ip">Ping的主机的IP地址</param>
        public static bool Check(string ip)
        {
            bool result = false;

            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            try
            {
                // A non-success status or any exception, such as a malformed address, yields
                // false.
                PingReply reply = ping.Send(ip);
                if (reply.Status == IPStatus.Success)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            ping.Dispose();

            return result;
        }
    }
}
