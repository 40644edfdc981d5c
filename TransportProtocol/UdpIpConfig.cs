/*
 * Exposes the LinkC link's addresses, port and delay as static values copied once when the class
 * is first used, and formats them as a display string.
 */
using BELTEDEX.Common;
using System.Windows.Forms;

namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// UDP-IP参数配置编辑
    /// </summary>
    public class UdpIpConfig
    {
        /// <summary>
        /// LinkC is read in the static initializer, so a missing config file surfaces as a
        /// TypeInitializationException on first access.
        /// </summary>
        private static Link defaultLink = new Link();
        public static string LOCALIP = defaultLink.LocalIPAddr;
        public static string ServerIPAddress = defaultLink.ServerIPAddress;
        public static int UDPPORT = defaultLink.Port;
        public static int UDPDELAY = defaultLink.Delay;//与数据传输链路配置相同

        /// <summary>
        /// 获取UDP-IP字符串
        /// </summary>
        /// <returns></returns>
        public static string GetUdpIpConfig()
        {
            return string.Format("服务器IP：{0} \tPort：{1}; \t本机IP：{2}",
                ServerIPAddress,
                UDPPORT,
                LOCALIP);
        }

        public override string ToString()
        {
            return GetUdpIpConfig();
        }
    }
}
