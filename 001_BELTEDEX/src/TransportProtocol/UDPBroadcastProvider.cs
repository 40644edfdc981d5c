/*
 * Repeatedly sends one byte payload over UDP to a fixed endpoint, with broadcast enabled, and
 * listens on the same port number for answers. Start stores the payload and a round count, then
 * runs SendHandle and ReceiveHandle on two threads that share RunningFlag, isReceive, dataMsm and
 * the counters as plain fields. In each round the send thread clears isReceive, sends, and waits
 * about a second. The round counts as answered if the receive thread saw a datagram from an
 * address other than localIPAddr in that time; otherwise OnMsmEvent is raised with false. Stop
 * aborts both threads, and Close does that and then closes the sockets.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;

namespace BELTEDEX.TransportProtocol
{
	/// <summary>
	/// UDP广播类
	/// </summary>
	public class UDPBroadcastProvider:TransportProtocolProvider, INetSend
	{
		/// <summary>
		/// 最大发送次数
		/// </summary>
        private const int NUM_MAX_RETRY = 1;

		/// <summary>
		/// 延时
		/// </summary>
        private const int DIFF_TIME_SECOND = 1;
        /// <summary>
        /// Set from UDPRecvTimeout by the four-argument constructor; the send and receive loops in
        /// this class time their rounds with DIFF_TIME_SECOND instead.
        /// </summary>
        public int OVER_TIME_SECOND = 5;
        /// <summary>
        /// Shared between threads: the send thread clears it at the start of each round, and the
        /// receive thread sets it on a datagram that is not from localIPAddr.
        /// </summary>
        bool isReceive = false;

        #region "全局参数"
        /// <summary>
        /// 主机绑定的IP地址
        /// </summary>
        protected IPAddress hostIp;
        /// <summary>
        /// Datagrams whose sender address, compared as a string, equals this one are passed to
        /// _onGetFrameData but are not counted as replies.
        /// </summary>
        protected IPAddress localIPAddr;

        /// <summary>
        /// 端口
        /// </summary>
        protected int hostPort;
        #endregion

        /// <summary>
        /// In this class it is raised only from the send thread, with the current payload and
        /// isSuccess false, for a round that got no reply.
        /// </summary>
        public delegate void OnMsm(byte[] dataMsm, bool isSuccess);
        OnMsm _OnMsmEvent;
        /// <summary>
        /// The add and remove accessors combine into the backing field. Handlers run on the send
        /// thread, so handlers that touch UI controls must marshal to the UI thread themselves.
        /// </summary>
        public event OnMsm OnMsmEvent
        {
            add
            {
                _OnMsmEvent = (OnMsm)System.Delegate.Combine(_OnMsmEvent, value);
            }
            remove
            {
                _OnMsmEvent = (OnMsm)System.Delegate.Remove(_OnMsmEvent, value);
            }
        }
        /// <summary>
        /// numSend counts finished rounds and numReceive counts rounds that saw a reply, so numSend
        /// minus numReceive gives the rounds that raised OnMsmEvent; Start(data, num) resets both.
        /// </summary>
        public int numSend;
        public int numReceive;

        OnDataSendCompleted _onDataSendCompleted;
        /// <summary>
        /// Raised on the send thread after each Send call that did not throw, with the payload just
        /// sent.
        /// </summary>
        public event OnDataSendCompleted _OnDataSendCompleted
        {
            add
            {
                _onDataSendCompleted = (OnDataSendCompleted)System.Delegate.Combine(_onDataSendCompleted, value);
            }
            remove
            {
                _onDataSendCompleted = (OnDataSendCompleted)System.Delegate.Remove(_onDataSendCompleted, value);
            }
        }

        OnGetFrameData _OnGetFrameData;

        /// <summary>
        /// Raised for every received datagram, including those from localIPAddr, before the sender
        /// is checked.
        /// </summary>
        public event OnGetFrameData _onGetFrameData
        {
            add
            {
                _OnGetFrameData = (OnGetFrameData)System.Delegate.Combine(_OnGetFrameData, value);
            }
            remove
            {
                _OnGetFrameData = (OnGetFrameData)System.Delegate.Remove(_OnGetFrameData, value);
            }
        }
        OnGetFrameDataAndRemoteEP _onGetFrameDataAndRemoteEP;
        /// <summary>
        /// Raised only for datagrams from a sender other than localIPAddr, together with the
        /// endpoint they came from.
        /// </summary>
        public event OnGetFrameDataAndRemoteEP _OnGetFrameDataAndRemoteEP
        {
            add
            {
                _onGetFrameDataAndRemoteEP = (OnGetFrameDataAndRemoteEP)System.Delegate.Combine(_onGetFrameDataAndRemoteEP, value);
            }
            remove
            {
                _onGetFrameDataAndRemoteEP = (OnGetFrameDataAndRemoteEP)System.Delegate.Remove(_onGetFrameDataAndRemoteEP, value);
            }
        }
        #region "连接时需要的临时参数"

        /// <summary>
        /// 绑定套接字
        /// </summary>
        private Socket socketPma;


        /// <summary>
        /// 线程运行标志
        /// </summary>
        private bool RunningFlag = false;

        /// <summary>
        /// 联机套接口的远端地址
        /// </summary>
        public EndPoint epServer;
        #endregion

        private Thread threadSend;

        private Thread threadReceive;

        /// <summary>
        /// Number of rounds after which the send thread stops itself; zero or a negative value
        /// never matches numSend, so sending goes on until Stop.
        /// </summary>
        int numSendReq;

        /// <summary>
        /// Sent unchanged in every round; Start sets it and SendHandle reads it on the other
        /// thread.
        /// </summary>
        byte[] dataMsm;

        /// <summary>
        /// clientSend is bound to any free local port with broadcast enabled, endpointSned is the
        /// destination, clientReceive listens on hostPort on every local address, and
        /// endpointReceive holds each datagram's sender.
        /// </summary>
        UdpClient clientSend;
        IPEndPoint endpointSned;
        UdpClient clientReceive;
        IPEndPoint endpointReceive;
        /// <summary>
        /// Wraps any exception from Initialize() in a new Exception whose message is prefixed with
        /// the settings text, and sets ActiveTag to match the outcome.
        /// </summary>
        public UDPBroadcastProvider()
		{
			try
			{
				Initialize(); //初始化
				ActiveTag=true;
			}
			catch(Exception ex)
			{
				ActiveTag=false;
				throw new Exception("初始化失败，请检查设置！" + ex.Message);
			}
		}
        /// <summary>
        /// The addresses are parsed before the try block, so a malformed string throws
        /// FormatException unwrapped. Initialize(string, int) shows socket errors in a message box
        /// instead of throwing, so ActiveTag is set from whether the receive client was made.
        /// </summary>
        public UDPBroadcastProvider(string hostIp, int hostPort,string localIPAddr,int UDPRecvTimeout=5)
		{
			this.hostIp = IPAddress.Parse(hostIp);
            this.hostPort = hostPort;
            this.localIPAddr = IPAddress.Parse(localIPAddr);
            this.OVER_TIME_SECOND = UDPRecvTimeout;
            try
            {
                Initialize(hostIp,hostPort); //初始化
                ActiveTag=clientReceive != null;
            }
            catch (Exception ex)
            {
				ActiveTag=false;
                // Only exceptions that escape Initialize(string, int) reach here; socket errors
                // inside it are already caught there.
                throw new Exception("初始化失败，请检查设置！" + ex.Message);
            }
		}

        /// <summary>
        /// 初始化类的成员
        /// </summary>
        public void Initialize(string ipAddr, int port)
        {
            try
            {
                
                // Port 0 lets the system choose the local send port, so sending never competes
                // with the receive client for hostPort.
                clientSend = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
                clientSend.EnableBroadcast = true;
                endpointSned = new IPEndPoint(IPAddress.Parse(ipAddr), port);
                // Binding fails if the port is already in use; the catch below then shows the
                // message, clientReceive stays null, and the constructor sets ActiveTag false.
                clientReceive = new UdpClient(port);
                endpointReceive = new IPEndPoint(IPAddress.Any, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// 开启数据监视
        /// </summary>
        /// <returns>(bool)是否开启成功</returns>
        public bool StartMonitor()
        {
            // A send thread that is still alive makes this return false. Counters, payload and
            // round count are left as the last Start set them.
            if (threadSend != null && threadSend.IsAlive)
                return false;

            RunningFlag = true;
            //listen
            if (threadReceive == null || !threadReceive.IsAlive)
            {
                threadReceive = new Thread(new ThreadStart(ReceiveHandle));
                threadReceive.Start();
            }
            threadSend = new Thread(new ThreadStart(this.SendHandle));
            threadSend.Start();
            return true;
        }

        #region INetSend 成员

        [SuppressMessage("Microsoft.Design", "CA1062:在外部可见的方法中验证参数", Justification = "<挂起>")]
        public override bool Start(byte[] data)
        {
            // A count of 1 makes the send thread run one round, report it, and stop.
            return this.Start(data, 1);
        }

        public bool Start(byte[] data, int num)
        {
            // Null or empty data is rejected before any state changes.
            if (data == null || data.Length == 0)
            {
                return false;
            }
            // Counters start from zero for each new request, so numSend can be compared against
            // numSendReq in SendHandle.
            numSend = 0;
            numReceive = 0;
            numSendReq = num;
            dataMsm = new byte[data.Length];
            // dataMsm now refers to the caller's array, so changes the caller makes to it later
            // change what the send thread sends.
            dataMsm = data;
            if (threadSend != null && threadSend.IsAlive)
                return false;

            RunningFlag = true;
            //listen
            if (threadReceive == null || !threadReceive.IsAlive)
            {
                threadReceive = new Thread(new ThreadStart(ReceiveHandle));
                threadReceive.Start();
            }
            threadSend = new Thread(new ThreadStart(this.SendHandle));
            threadSend.Start();
            return true;
        }

        public void Stop()
        {
            // Receive blocks until a datagram arrives, so clearing RunningFlag alone would not end
            // the receive thread. Abort ends both threads, and setting them to null lets the next
            // Start create fresh ones.
            RunningFlag = false;
            if (threadSend != null)
            {
                threadSend.Abort();
                threadSend = null;
            }
            if (threadReceive != null)
            {
                threadReceive.Abort();
                threadReceive = null;
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "<挂起>")]
        public override void Close()
        {
            // The threads are stopped before the sockets are closed, so neither loop is left
            // working on a closed client.
            this.Stop();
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
        #endregion

        /// <summary>
        /// Body of threadSend. For example, Start(data, 3) gives three rounds about a second apart.
        /// numSend ends at 3, and numReceive is the number of those rounds in which a reply
        /// arrived. The thread then ends itself.
        /// </summary>
        private void SendHandle()
        {
            while (RunningFlag)
            {
                // One round: send NUM_MAX_RETRY copies, pause about DIFF_TIME_SECOND, then check
                // isReceive.
                isReceive = false;
                DateTime timeStart = DateTime.Now;
                int iSend = 0;
                while (iSend < NUM_MAX_RETRY)
                {
                    // A failed send is swallowed, so the round still waits, still checks for
                    // replies and is still counted.
                    try
                    {
                        if (dataMsm != null)
                        {
                            clientSend.Send(dataMsm, dataMsm.Length, endpointSned);
                            if (_onDataSendCompleted != null)
                                 _onDataSendCompleted(dataMsm);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // Reset after the send, so the one-second pause is measured from the last
                    // packet of the round.
                    timeStart = DateTime.Now;
                    iSend++;
                }
                
                // Counts rounds, not packets; with NUM_MAX_RETRY at 1 the two are equal.
                numSend++;
           
                // Sleeps in 100 ms steps until one second has passed since timeStart, giving about one
                // round per second.
                while (true)
                {
                    Thread.Sleep(100);
                    if ((DateTime.Now - timeStart).TotalSeconds >= DIFF_TIME_SECOND)
                    {
                        break;
                    }
                }

                // Read after the pause, so it reflects the replies received since the flag was
                // cleared at the start of this round.
                if (!isReceive)
                {
                    // The payload is reported as failed only when no foreign datagram arrived
                    // during the whole round.
                    if (_OnMsmEvent != null)
                        this._OnMsmEvent(dataMsm, false);
                }
                else
                {
                    numReceive++;
                }
                // For example, with numSendReq 1 the check matches after the first round. With
                // numSendReq 0 it never matches.
                if (numSendReq > 0 && numSendReq == numSend)
                {
                    // The thread ends here. threadSend keeps its reference, but IsAlive becomes
                    // false, so the next Start or StartMonitor is not refused.
                    Thread.CurrentThread.Abort();
                }
            }
        }

        /// <summary>
        /// Body of threadReceive; it runs until RunningFlag is cleared or the thread is aborted.
        /// </summary>
        private void ReceiveHandle()
        {
            // Each Receive call below returns a new array sized to the datagram, and that array
            // replaces this one.
            byte[] tempBuffer = new byte[16404];
            while (RunningFlag)
            {
                 try
                 {

                     // Blocks until a datagram arrives on hostPort and stores its sender in
                     // endpointReceive.
                     tempBuffer = clientReceive.Receive(ref endpointReceive);
                     //发送接收监控
                     if (this._OnGetFrameData != null)
                         this._OnGetFrameData(tempBuffer);
                     if (this.localIPAddr.ToString() != endpointReceive.Address.ToString())
                     {
                     // Any datagram from another address counts as a reply for the current round;
                     // its content is not compared with the payload.
                     isReceive = true;
                     if (this._onGetFrameDataAndRemoteEP != null)
                         this._onGetFrameDataAndRemoteEP(tempBuffer, this.endpointReceive);       
                   }
                 }
                 catch
                 {
                   
                 }
           

                // The short pause also follows a failed Receive, so a socket that keeps throwing
                // does not spin the loop at full speed.
                Thread.Sleep(10);
                
            }
        }
    }
}
