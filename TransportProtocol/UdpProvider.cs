/*
 * Sends a request frame over UDP to one host, waits for its reply and passes the reply to
 * registered handlers. All instances share one static UdpClient and lock. The first instance to
 * initialize binds the socket to hostPort on all local addresses, and later instances reuse that
 * socket with their own endpoint. Start drains stale datagrams, sends, then reads until a reply of
 * the same length as the request arrives, while Connect probes the link with an encoded test
 * command. In this file RecvData and ClearData are called only from inside Connect and Start,
 * under the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BELTEDEX;
using BELTEDEX.Common;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.SystemConfiguration;

namespace BELTEDEX.TransportProtocol
{
    public class UdpProvider : TransportProtocolProvider, INetSend
    {
        /// <summary>
        /// These defaults stay in place for the parameterless constructor, and Start builds the
        /// server endpoint from them when none is set.
        /// </summary>
        protected string hostIp = "0.0.0.0";
        protected int hostPort = 8050;
        #region UDP发送的时候区分局域网和广域网发送数据
        /// <summary>
        /// 判断是否是在线状态，true为在线，false为脱机状态;发送数据前先判断一下
        /// </summary>
        public bool IsOnline = true;
        #endregion
        /// <summary>
        /// Sets no endpoint and creates no socket itself. If no shared client exists yet, the first
        /// Start creates one and returns false without sending.
        /// </summary>
        public UdpProvider()
        {
            if (lockObj == null)
            {
                lockObj = new object();
            }
            recvTimeout = 6 * 1000;
        }
        public UdpProvider(string hostIp, int hostPort)
        {
            // Reading the configuration sits outside the try below, so a missing INI file or an
            // unparsable value throws from this constructor.
            MonitorConfigurationService monitorConfigurationService = new MonitorConfigurationService();
            MonitorConfiguration monitorConfiguration = monitorConfigurationService.GetConfiguration();
            this.hostIp = hostIp;
            this.hostPort = hostPort;
            // The INI value is in seconds, so the default 6 becomes 6000 ms.
            this.recvTimeout = monitorConfiguration.UDPRecvTimeout * 1000;
            if (lockObj == null)
            {
                lockObj = new object();
            }
            try
            {
                netState = true;
                InitializeUdpClient(hostIp, hostPort);
            }
            catch (Exception ex)
            {
                netState = false;
            }
        }
        protected Socket mSocket;
        public event OnDataSendCompleted _OnDataSendCompleted;
        public event OnDataRecvCompleted _OnDataRecvCompleted;
        public event OnGetFrameData _onGetFrameData;
        public void RegisterGetFrameData(OnGetFrameData GetFrameData)
        {
            // Assigning the event field inside the class replaces any handler added before with
            // this one.
            _onGetFrameData = GetFrameData;
        }
        /// <summary>
        /// udp客户端
        /// </summary>
        private static UdpClient client = null;
        /// <summary>
        /// 线程锁
        /// </summary>
        private static object lockObj = null;
        /// <summary>
        /// 被叫方(驱动)所在的IP和端口
        /// </summary>
        private IPEndPoint serverEP;
        private bool netState = true;
        /// <summary>
        /// 网络状态
        /// </summary>
        public bool NetState
        {
            get { return netState; }
        }
        //增加接受时间
        public int recvTimeout;
        /// <summary>
        /// 接收超时时间，单位是毫秒
        /// </summary>
        public int RecvTimeout
        {
            get { return recvTimeout; }
            set { recvTimeout = value; }
        }
        /// <summary>
        /// 初始化通讯接口
        /// </summary>
        /// <param name="hostIp">窗口主机IP地址</param>
        /// <param name="hostPort">窗口主机Port端口</param>
        /// <param name="localIp">本地主机IP地址</param>
        private void InitializeUdpClient(string hostIp, int hostPort, string localIp = "0.0.0.0")
        {
            try
            {
                serverEP = new IPEndPoint(IPAddress.Parse(hostIp), hostPort);
                // The socket is static and is made once per process, so an instance with a
                // different hostPort reuses the port the first one bound.
                if (client == null || client.Client == null)
                {
                    client = new UdpClient();
                    // ReuseAddress is set before Bind so that the port can be bound even while
                    // another socket uses it.
                    client.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                    // The local port is the same number as the remote host's port, bound on all
                    // local addresses.
                    client.Client.Bind(new IPEndPoint(IPAddress.Any, hostPort));
                    client.Client.ReceiveTimeout = this.recvTimeout;
                    client.Client.ReceiveBufferSize = 1024 * 128;
                }
            }
            catch (Exception ex)
            {
                // The failure shows in NetState, and a client whose port could not be bound is
                // closed, so that the next Start builds it again.
                netState = false;
                if (client != null && client.Client != null && !client.Client.IsBound)
                {
                    client.Close();
                }
            }
        }
        public bool Connect(string SerIP, int SerPort)
        {
            lock (lockObj)
            {
                // SerIP and SerPort are used only when no endpoint was set yet by a constructor,
                // Start or an earlier Connect.
                if (serverEP == null)
                {
                    serverEP = new IPEndPoint(IPAddress.Parse(SerIP), SerPort);
                }
                if (client == null || client.Client == null)
                {
                    InitializeUdpClient(hostIp, hostPort);
                    // The call throws even when the retry above has just created a client, so the
                    // caller has to connect again after the exception.
                    throw new Exception("网络连接初始化失败，请检查网络连接配置！");
                }
                // The test command is the fluorescence test, as in the serial communication test.
                List<Byte> dataLst = new List<byte>(new AP_Nordatix_EncoderFactory().EncodeCommand(EnumFunctionProtocolType.荧光测试));
                //发送连接测试指令
                int sendByteNum = client.Send(dataLst.ToArray(), dataLst.Count, serverEP);
                // Any non-empty reply counts as a connection, and its content is not checked.
                if (sendByteNum > 0)
                {
                    try
                    {
                        byte[] recvByte = RecvData(serverEP);
                        if (recvByte == null || recvByte.Length == 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        public byte[] RecvData(IPEndPoint serverEP)
        {
            byte[] result = null;
            int counter = 0;
            // Each call restores the configured timeout, which ClearData lowers to one second.
            client.Client.ReceiveTimeout = this.recvTimeout;
            try
            {
                // counter grows by 500 only after an empty datagram. A real wait ends when Receive
                // blocks past ReceiveTimeout and throws, and the catch below then shows a message
                // box and returns null.
                while (counter < this.recvTimeout)
                {
                    // serverEP is a by-value parameter, so the sender address that Receive writes
                    // back replaces only this local copy and not the caller's field. A datagram
                    // from any sender is accepted.
                    result = client.Receive(ref serverEP);
                    if (result != null && result.Length > 0)
                    {
                        break;
                    }
                    // Lets the UI thread handle pending window messages between attempts, because
                    // this method blocks its caller.
                    Application.DoEvents();
                    counter += 500;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 清空数据操作
        /// </summary>
        /// <param name="serverEP"></param>
        public void ClearData(IPEndPoint serverEP)
        {
            // A short timeout is used while draining, and RecvData sets the longer one back before
            // the real read.
            client.Client.ReceiveTimeout = 1000;
            try
            {
                // Discards every datagram already queued, so a late reply to an earlier request is
                // not taken as the answer to the next one. Errors end the drain silently.
                while (client.Available > 0)
                {
                    client.Receive(ref serverEP);
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Closes the static client that every instance shares, so all instances lose the socket;
        /// if no client exists the resulting exception is swallowed.
        /// </summary>
        public override void Close()
        {
            lock (lockObj)
            {
                try
                {
                    netState = false;
                    if (client.Client != null)
                    {
                        client.Close();  //关闭这个端口（未连接的UDP套接字不能Shutdown）
                    }
                }
                catch (Exception ex) { }
            }
        }
        public override bool Start(byte[] data)
        {
            lock (lockObj)
            {
                // The endpoint is built lazily from hostIp and hostPort when neither a constructor
                // nor Connect has set one.
                if (serverEP == null)
                {
                    serverEP = new IPEndPoint(IPAddress.Parse(hostIp), hostPort);
                }
                // Without a socket, this call only creates it and reports false; nothing is sent,
                // so the caller has to send again.
                if (client == null || client.Client == null)
                {
                    InitializeUdpClient(hostIp, hostPort);
                    return false;
                }
                else
                {
                    #region UDP丢包问题的处理
                    ClearData(serverEP);
                    #endregion
                }
                try
                {
                    for (int i = 0; i < 1; i++)
                    {
                        int sendByteNum = client.Send(data, data.Length, serverEP);
                        if (_OnDataSendCompleted != null)
                        {
                            _OnDataSendCompleted(data);
                        }
                        // Reads replies for as long as more datagrams are queued, and reports each
                        // one to _OnDataRecvCompleted.
                        do
                        {
                            byte[] recvByte = RecvData(serverEP);
                            // An empty or timed-out read fails the whole exchange, even after
                            // earlier mismatched datagrams.
                            if (recvByte == null || recvByte.Length == 0)
                            {
                                return false;
                            }
                            else
                            {
                                if (_OnDataRecvCompleted != null)
                                {
                                    _OnDataRecvCompleted(recvByte);
                                }
                                // A reply is taken as the answer only because it has the same byte
                                // count as the request. For example, after an 11-byte send a
                                // 20-byte datagram is skipped, and a queued 11-byte one goes to
                                // _onGetFrameData.
                                if (sendByteNum == recvByte.Length)
                                {
                                    if (_onGetFrameData != null)
                                    {
                                        _onGetFrameData(recvByte);
                                        return true;
                                    }
                                }
                                else
                                {
                                    // In a do-while, continue jumps to the Available test, so a
                                    // mismatched reply ends the loop when nothing else is queued.
                                    continue;
                                }
                                recvByte = null;
                            }
                        } while (client.Available > 0);
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            // Reached when no matching reply was handed on, for example when nothing more was
            // queued after a mismatch or when no frame handler is registered; the result is still
            // true.
            return true;
        }
    }
}
