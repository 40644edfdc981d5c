/*
 * Wraps a serial port that receives device frames and sends commands. The constructor sets 115200
 * baud, 8 data bits, no parity, one stop bit and 5000-byte buffers, then opens the port and
 * subscribes to DataReceived. For AP_Nordatix, HandleData runs a two-state parser that keeps bytes
 * from an STX byte through the next ETX byte and raises _onGetFrameData with the whole frame. For
 * every other protocol type, HandleAllData waits five seconds and hands over whatever has arrived
 * in one read. Start writes a command and raises _OnDataSendCompleted.
 */
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using BELTEDEX.Protocol.AccessProtocol;
using NetworkProtocol = BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.TransportProtocol
{
    // 回调函数
    public delegate void OnGetFrameData(byte[] buffer);
    /// <summary>
	/// 接收状态
	/// </summary>
	enum RECV_STAT_AP_A { WAIT_0XFirst55, WAIT_0XLastAA, WAIT_0XXX }
    /// <summary>
    /// 串口连续上位机通讯协议
    /// </summary>
    public class SerialPortProvider : SerialPort, INetSend
    {
        /// <summary>
        /// Chooses the receive path for each DataReceived event; changing it mid-frame does not
        /// reset the AP_Nordatix parser state.
        /// </summary>
        private NetworkProtocol.NetworkProtocolType currNetworkProtocolType = NetworkProtocol.NetworkProtocolType.AP_Nordatix;
        /// <summary>
        /// 当前网络协议类型
        /// </summary>
        public NetworkProtocol.NetworkProtocolType CurrNetworkProtocolType
        {
            get { return currNetworkProtocolType; }
            set
            {
                currNetworkProtocolType = value;
            }
        }
        /// <summary>
        /// 获取到设备回传给系统的数据帧
        /// </summary>
        public event OnGetFrameData _onGetFrameData;
        /// <summary>
        /// 数据发送完成
        /// </summary>
        public event OnDataSendCompleted _OnDataSendCompleted;
        #region 字段
        protected int _delay;
        /// <summary>
        /// 设置true接收到数据就主动通知程序
        /// 设置false 发送指令并等待指定次数查询 直到接收到数据就通知程序
        /// </summary>
        protected bool _isTriggerMode = true;

        /// <summary>
        /// Set when an AP_Nordatix frame completes and cleared by Start before each write.
        /// </summary>
        protected bool _isCompleteReceive = false;
        /// <summary>
        /// 定时查询时间
        /// </summary>
        protected int millisecondsTimeout = 20;

        /// <summary>
        /// Parser state is made up of the current state, the frame bytes collected in _buf and
        /// their count in _index. Reset clears the state and count but leaves old bytes in _buf, to
        /// be overwritten by the next frame.
        /// </summary>
        private RECV_STAT_AP_A _nextState;
        private byte[] _buf;
        private int _index;
        /// <summary>
        /// AP-Nordatix模式的单帧
        /// </summary>
        private byte[] OneFrameBytes = null;
        #endregion

        public SerialPortProvider(string portName, NetworkProtocol.NetworkProtocolType currNetworkProtocolType = NetworkProtocol.NetworkProtocolType.AP_Nordatix, int delay = 10)
        {
            this.currNetworkProtocolType = currNetworkProtocolType;
            BaudRate = 115200;
            DataBits = 8;
            PortName = portName;
            ReadBufferSize = 5000;
            WriteBufferSize = 5000;
            Parity = Parity.None;
            StopBits = StopBits.One;

            _delay = delay;
            Reset();
            // Sized from ReadBufferSize (5000), which bounds how many bytes one frame, STX and ETX
            // included, can hold.
            _buf = new byte[ReadBufferSize];
            // Opening here means creating the object opens the port immediately.
            Open();
            DataReceived += new SerialDataReceivedEventHandler(PortBase_DataReceived);
        }
        /// <summary>
        /// 串口接收数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PortBase_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // AP_Nordatix frames are parsed byte by byte across events. Every other protocol type
            // takes the whole buffer in one read.
            switch (currNetworkProtocolType)
            {
                case NetworkProtocol.NetworkProtocolType.AP_Nordatix:
                    // DataReceived runs on a SerialPort worker thread, so _onGetFrameData handlers
                    // are called on that thread, not on the UI thread.
                    while (BytesToRead > 0)
                    {
                        this.HandleData((byte)this.ReadByte());
                    }
                    break;

                case NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol:
                default:
                    this.HandleAllData();
                    break;
            }
        }
        /// <summary>
        /// 单道数据一次性读取
        /// </summary>
        protected void HandleAllData()
        {
            // The five-second pause lets the rest of the upload arrive before one read takes
            // everything in the input buffer. It blocks the DataReceived thread the whole time,
            // and an empty read raises no event.
            Thread.Sleep(5000);

            this.OneFrameBytes = new byte[this.BytesToRead];
            this.Read(this.OneFrameBytes, 0, this.OneFrameBytes.Length);
            if (_onGetFrameData != null && this.OneFrameBytes.Count() > 0)
                _onGetFrameData(this.OneFrameBytes);
        }
        /// <summary>
        /// 逐位读取
        /// </summary>
        /// <param name="bData"></param>
        protected void HandleData(byte bData)
        {
            switch (_nextState)
            {
                case RECV_STAT_AP_A.WAIT_0XFirst55:
                    // Each byte in this state starts the frame over, so any bytes before an STX
                    // are dropped.
                    Reset();

                    if (bData == AP_Nordatix_TransferredMeaning.STX)
                    {
                        AddBuf(bData);
                        _nextState = RECV_STAT_AP_A.WAIT_0XLastAA;
                    }
                    else
                    {
                        Reset();
                    }

                    break;

                case RECV_STAT_AP_A.WAIT_0XLastAA:
                    AddBuf(bData);

                    // Trace: STX, 0x01, 0x02, ETX leaves _index at 4, so OneFrameBytes is 4 bytes
                    // long with both delimiters kept.
                    if (bData == AP_Nordatix_TransferredMeaning.ETX)
                    {
                        try
                        {
                            this.OneFrameBytes = new byte[_index];
                            Array.Copy(_buf, this.OneFrameBytes, _index);
                            _isCompleteReceive = true;
                            // With _isTriggerMode false, the frame is stored in OneFrameBytes and
                            // _isCompleteReceive is set, but no event is raised.
                            if (_onGetFrameData != null && this._isTriggerMode)
                            {
                                _onGetFrameData(this.OneFrameBytes);
                            }
                        }
                        catch
                        {
                        }
                        // The catch is empty, so an exception from the copy or a handler is
                        // swallowed and the parser still resets for the next frame.
                        Reset();
                    }
                    break;
            }
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="b"></param>
        protected void AddBuf(byte b)
        {
            _buf[_index] = b;
            _index++;
        }

        /// <summary>
        /// 复位接收状态逻辑
        /// </summary>
        protected void Reset()
        {
            _nextState = RECV_STAT_AP_A.WAIT_0XFirst55;
            _index = 0;
        }

        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool Start(byte[] buffer)
        {
            try
            {
                // Returns false when the port is closed or Write throws. On success the flag is
                // cleared before writing, so a frame completed earlier does not count for this
                // command.
                if (IsOpen)
                {
                    _isCompleteReceive = false;
                    Write(buffer, 0, buffer.Length);

                    // Raised on the caller's thread after Write returns.
                    if (_OnDataSendCompleted != null) _OnDataSendCompleted(buffer);

                    return true;
                }
                else { return false; }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 通过定时查询是否接收完成
        /// </summary>
        /// <returns></returns>
        private bool WaitReceive()
        {
            int delayCount = _delay * 1000 / millisecondsTimeout;
            int iCount = 0;
            while (!_isCompleteReceive)
            {
                System.Threading.Thread.Sleep(this.millisecondsTimeout);
                iCount++;
                if (iCount >= delayCount)
                {
                    return false;
                }
            }
            return true;
        }

        #region 自动产生的

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Explicit INetSend.Close; inside it, this.Close() resolves to SerialPort.Close rather
        /// than back to this interface method, so the call closes the port.
        /// </summary>
        void INetSend.Close()
        {
            this.Close();
        }
        #endregion
    }
}
