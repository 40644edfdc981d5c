/*
 * Holds the UDP monitoring settings: the receive timeout, the local IP and port, and the broadcast
 * address used to search for instruments. The setters store any value without checking it.
 */
using BELTEDEX.Common;

namespace BELTEDEX.SystemConfiguration
{
    /// <summary>
    /// 监控参数类   （参数类都以Configuration结尾）
    /// </summary>
    public class MonitorConfiguration
    {

        protected int udpRecvTimeout = 6;
        /// <summary>
        /// udp接收超时时长
        /// </summary>
        public int UDPRecvTimeout
        {
            get { return udpRecvTimeout; }
            set { udpRecvTimeout = value; }
        }

        protected string localIP = "";
        /// <summary>
        /// 本地IP地址
        /// </summary>
        public string LocalIP
        {
            get { return localIP; }
            set { localIP = value; }
        }

        protected ushort localPort = 6601;
        /// <summary>
        /// 本地端口号
        /// </summary>
        public ushort LocalPort
        {
            get { return localPort; }
            set { localPort = value; }
        }

        /// <summary>
        /// The default is the limited broadcast address, which reaches only the local network
        /// segment.
        /// </summary>
        protected string broadcastIP = "255.255.255.255";
        /// <summary>
        /// 查找仪器的广播地址
        /// </summary>
        public string BroadcastIP
        {
            get { return broadcastIP; }
            set { broadcastIP = value; }
        }
   
    }
}
