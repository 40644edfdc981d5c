using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;


namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 与Helth_Client通信的UDP通信类。
    /// 用广播向Helth_Client发送数据
    /// </summary>
    public class UDPBroadcastProvider : TransportProtocolProvider, INetSend
    {
        public delegate void OnMsm(byte[] dataMsm, bool isSuccess);


        /// <summary>
        /// 测试结果代理
        /// </summary>
        public event OnMsm OnMsmEvent;

        /// <summary>
        /// 数据发送完成的触发事件
        /// </summary>
        public event OnDataSendCompleted _OnDataSendCompleted;

        /// <summary>
        /// 数据接收完成的触发事件
        /// </summary>
        public event OnDataRecvCompleted _OnDataRecvCompleted;

        public event OnGetFrameData _onGetFrameData;

        public event OnGetFrameDataAndRemoteEP _OnGetFrameDataAndRemoteEP;

        public int OVER_TIME_SECOND = 5;

        /// <summary>
        /// 通信主机IP
        /// </summary>
        protected IPAddress hostIp;
        protected IPAddress localIPAddr;
        /// <summary>
        /// 通信端口
        /// </summary>
        protected int hostPort;

        /// <summary>
        /// 最大重新发送次数
        /// </summary>
        private const int NUM_MAX_RETRY = 1;

        /// <summary>
        /// 每次发送之间的间隔时间，单位秒
        /// </summary>
        private const int DIFF_TIME_SECOND = 1;
        /// <summary>
        /// 总共发送次数
        /// </summary>
        public int numSend;
        /// <summary>
        /// 总共接收次数
        /// </summary>
        public int numReceive;

        private Socket socketPma;

        /// <summary>
        /// 运行标志
        /// </summary>
        private bool RunningFlag;

        public EndPoint epServer;

        /// <summary>
        /// 发送线程
        /// </summary>
        private Thread threadSend;
        /// <summary>
        /// 监听线程
        /// </summary>
        private Thread threadReceive;

        /// <summary>
        /// 发送信息数量 0无限发送，其他无指定数量发送
        /// </summary>
        private int numSendReq;

        /// <summary>
        /// 需要发送的信息
        /// </summary>
        private byte[] dataMsm = null;
        private bool isReceive = false;

        private UdpClient clientSend;
        private IPEndPoint endpointSned;
        private UdpClient clientReceive;
        private IPEndPoint endpointReceive;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UDPBroadcastProvider()
        {
            try
            {

                this.Initialize();
                isSuccess = true;
            }
            catch (Exception err)
            {
                isSuccess = false;
                throw new Exception("初始化失败，请检查设置！" + err.Message);

            }
        }

        public UDPBroadcastProvider(string hostIp,int hostPort, string localIPAddr,int UDPRecvTimeout=5)
        {
            this.hostIp = IPAddress.Parse( hostIp);
            this.hostPort = hostPort;
            this.localIPAddr = IPAddress.Parse(localIPAddr);
            OVER_TIME_SECOND = UDPRecvTimeout;
            try
            {

                this.Initialize(hostIp, hostPort);
                isSuccess = clientReceive != null;
            }
            catch (Exception err)
            {
                isSuccess = false;
                throw new Exception("初始化失败，请检查设置！" + err.Message);

            }
        }

        /// <summary>
        /// 初始化(重现)配置
        /// </summary>
        /// <returns></returns>
        public void Initialize(string ipAddr, int port)
        {
            try
            {
                // Sends to the given host address (a broadcast address or a single host), so
                // broadcasting is switched on for the send client.
                clientSend = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
                clientSend.EnableBroadcast = true;
                endpointSned = new IPEndPoint(IPAddress.Parse(ipAddr), port);

                // Receiving binds the same port number that broadcasts go to, so this host also
                // hears its own broadcasts. ReceiveHandle filters them out by comparing against
                // localIPAddr.
                clientReceive = new UdpClient(new IPEndPoint(IPAddress.Any, port));
                endpointReceive = new IPEndPoint(IPAddress.Any, 0);

            }
            catch (Exception err)
            {
                // Errors are shown and swallowed here; the constructor sets isSuccess from whether
                // the receive client was made.
                MessageBox.Show(err.Message);
            }
        }




        /// <summary>
        /// 启动监听
        /// 监听数据收发
        /// </summary>
        public bool StartMonitor()
        {
            // This only guards against the send thread still running. A receive thread left from
            // an earlier run is kept, and no second one is started.
            if (threadSend != null && threadSend.IsAlive) return false;

            RunningFlag = true;

            if (threadReceive == null || !threadReceive.IsAlive)
            {
                threadReceive = new Thread(new ThreadStart(this.ReceiveHandle));
                threadReceive.Start();
            }

            threadSend = new Thread(new ThreadStart(this.SendHandle));
            threadSend.Start();
            return true;
        }

        /// <summary>
        /// 启动检测
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns></returns>
        public override bool Start(byte[] data)
        {
            return Start(data, 1);
        }

        /// <summary>
        /// 设置需要发送的参数
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <param name="num">发送信息数量 0无限发送，其他无指定数量发送</param>
        /// <returns></returns>
        public bool Start(byte[] data, int num)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            numSend = 0;
            numReceive = 0;
            numSendReq = num;
            dataMsm = new byte[data.Length];
            // The field refers to the caller's array, not a copy, so the caller must not change
            // data while sending goes on. The array allocated on the line before is thrown away.
            dataMsm = data;

            if (threadSend != null && threadSend.IsAlive) return false;

            RunningFlag = true;

            if (threadReceive == null || !threadReceive.IsAlive)
            {
                threadReceive = new Thread(new ThreadStart(this.ReceiveHandle));
                threadReceive.Start();
            }

            threadSend = new Thread(new ThreadStart(this.SendHandle));
            threadSend.Start();
            return true;
        }

        /// <summary>
        /// 停止发送接受活动
        /// </summary>
        public void Stop()
        {
            RunningFlag = false;

            if (threadSend != null)
            {
                // Thread.Abort is used because Receive blocks and RunningFlag alone would not wake
                // the thread. Abort is available on .NET Framework.
                threadSend.Abort();
                threadSend = null;
            }

            if (threadReceive != null)
            {
                threadReceive.Abort();
                threadReceive = null;
            }
        }

        /// <summary>
        /// 关闭socket
        /// </summary>
        public override void Close()
        {
            Stop();

            if (socketPma != null)
            {
                socketPma.Close();
                socketPma = null;
            }

            if (clientSend != null)
            {
                clientSend.Close();
                clientSend = null;
            }
            if (clientReceive != null)
            {
                clientReceive.Close();
                clientReceive = null;
            }
        }

        /// <summary>
        /// 发送处理
        /// 使用Broadcast广播
        /// </summary>
        private void SendHandle()
        {
            while (RunningFlag)
            {
                isReceive = false;
                DateTime timeStart = DateTime.Now;
                // NUM_MAX_RETRY is 1, so each round sends once. timeStart is reset after the send,
                // so the interval is measured from the end of sending.
                for (int j = 0; j < NUM_MAX_RETRY; j++)
                {
                    try
                    {
                        if (dataMsm != null)
                        {
                            clientSend.Send(dataMsm, dataMsm.Length, endpointSned);
                            if (_OnDataSendCompleted != null) _OnDataSendCompleted(dataMsm);
                        }
                    }
                    catch (Exception)
                    {

                    }
                    timeStart = DateTime.Now;
                }

                numSend += 1;

                while (true)
                {
                    Thread.Sleep(100);
                    // Polling every 100 ms lets the interval end within about 100 ms of 1 s after
                    // the send.
                    if ((DateTime.Now - timeStart).TotalSeconds >= DIFF_TIME_SECOND)
                    {
                        break;
                    }
                }

                // isReceive is cleared at the start of each round and set by the receive thread on
                // a packet that is not from localIPAddr. The result is checked after the pause, so
                // it reflects the replies to this round's send.
                if (!isReceive) { if (OnMsmEvent != null) OnMsmEvent(dataMsm, false); } else numReceive += 1;

                // With num = 0 this never matches, so sending repeats every DIFF_TIME_SECOND (1 s)
                // until Stop. With num = 1, one packet is sent and after the pause the thread aborts
                // itself.
                if (numSendReq > 0 && numSendReq == numSend)
                {
                    Thread.CurrentThread.Abort();
                }
            }
        }

        /// <summary>
        /// 接受处理
        /// 采用Socket UDP监听
        /// </summary>
        private void ReceiveHandle()
        {
            // This array is replaced on every Receive, so its size has no limit on the datagram
            // length.
            Byte[] data = new Byte[16404];
            while (RunningFlag)
            {
                try
                {
                    // Each receive thread keeps its own sender address: Start may leave more than one
                    // running, and a shared one could be overwritten before it is compared below.
                    IPEndPoint endpointReceive = new IPEndPoint(IPAddress.Any, 0);
                    data = clientReceive.Receive(ref endpointReceive);
                    // The frame event fires for every packet, including this host's own broadcast.
                    // Only _OnGetFrameDataAndRemoteEP filters out the local address.
                    if (_onGetFrameData != null) _onGetFrameData(data);
                    if (_OnDataRecvCompleted != null) _OnDataRecvCompleted(data);
                    // The addresses are compared as strings, so the same address written in two
                    // different forms would not match.
                    if (this.localIPAddr.ToString() != endpointReceive.Address.ToString())
                    {
                        isReceive = true;
                        if (_OnGetFrameDataAndRemoteEP != null) _OnGetFrameDataAndRemoteEP(data, endpointReceive);

                    }

                }
                catch
                {

                }
                Thread.Sleep(10);
            }
        }
    }
}
