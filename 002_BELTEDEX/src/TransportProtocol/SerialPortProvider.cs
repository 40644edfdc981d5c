/*
 * Reads frames from a serial port at 115200 baud, 8 data bits, no parity and one stop bit, and
 * writes raw byte buffers to it. Incoming bytes arrive through the port's DataReceived event, and
 * CurrNetworkProtocolType picks one of two paths. For AP_Nordatix, each byte goes through a
 * two-state parser that cuts a frame from an STX byte to the next ETX byte. For the other types,
 * everything buffered after a five-second wait becomes one frame. Both paths hand the frame to
 * _onGetFrameData, and Start clears the completion flag that the parser sets.
 */
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 串口传输协议
    /// </summary>
    public class SerialPortProvider : SerialPort, INetSend
    {
        /// <summary>
        /// 当前网络协议
        /// </summary>
        public NetworkProtocolType CurrNetworkProtocolType { get => currNetworkProtocolType; set => currNetworkProtocolType = value; }

        /// <summary>
        /// 当前网络协议
        /// </summary>
        private NetworkProtocolType currNetworkProtocolType = NetworkProtocolType.AP_Nordatix;
        /// <summary>
        /// 延时
        /// </summary>
        protected int _delay;

        /// <summary>
        /// 接收完一帧数据的触发事件
        /// </summary>
        public event OnGetFrameData _onGetFrameData;

        /// <summary>
        /// 符合条件发送数据 条件成功之后触发该事件
        /// </summary>
        public event OnDataSendCompleted _OnDataSendCompleted;

        /// <summary>
        /// 是否是按照条件触发读取数据
        /// </summary>
        protected bool _isTriggerMode = true;

        /// <summary>
        /// 下一个读取状态
        /// </summary>
        private RECV_STAT_AP_A _nextState;

        /// <summary>
        /// 数据缓存
        /// </summary>
        private byte[] _buf;

        /// <summary>
        /// Set when the parser finishes a frame and cleared by Start before each write, so
        /// WaitReceive only sees a frame completed after the latest send.
        /// </summary>
        protected bool _isCompleteReceive = false;
        /// <summary>
        /// 指针
        /// </summary>
        private int _index;

        /// <summary>
        /// Poll interval of WaitReceive, in milliseconds.
        /// </summary>
        protected int millisecondsTimeout = 20;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SerialPortProvider(string portName, NetworkProtocolType currNetworkProtocolType = NetworkProtocolType.AP_Nordatix, int delay = 10)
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


            // Reset touches only the state and the index, so it can run before _buf is allocated.
            // The buffer then takes the 5000-byte ReadBufferSize set above.
            this.Reset();
            _buf = new byte[ReadBufferSize];
            // Open throws if the port cannot be opened; the constructor then fails and no handler
            // is attached.
            this.Open();
            this.DataReceived += PortBase_DataReceived;
        }

        /// <summary>
        /// Holds the latest frame. Each frame gets a new array, so an array already passed to a
        /// subscriber is not overwritten by the next frame.
        /// </summary>
        byte[] OneFrameBytes = null;
        private void PortBase_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            switch (currNetworkProtocolType)
            {
                case NetworkProtocolType.AP_Nordatix:
                    while (BytesToRead > 0)
                    {
                        HandleData((byte)this.ReadByte());
                    }
                    break;

                // This empty case falls through to default, so the single-channel LIS protocol and
                // every other type read the whole buffer at once.
                case NetworkProtocolType.AP_SingleChannelUploadLISProtocol:

                default:
                    HandleAllData();
                    break;
            }

        }

        /// <summary>
        /// 直接读取全部数据（不用处理粘包、抱包情况）
        /// </summary>
        protected void HandleAllData()
        {
            // After a five-second wait, whatever is buffered is read as one frame; if nothing is
            // there, no event is raised.
            Thread.Sleep(5000);
            this.OneFrameBytes = new byte[BytesToRead];
            this.Read(OneFrameBytes, 0, OneFrameBytes.Length);
            if (_onGetFrameData != null && OneFrameBytes.Count() > 0)
            {
                _onGetFrameData(OneFrameBytes);
            }
        }

        /// <summary>
        /// 以指定的帧结构读取数据
        /// </summary>
        /// <param name="bData"></param>
        protected void HandleData(byte bData)
        {
            switch (_nextState)
            {
                ///AP_A
                case RECV_STAT_AP_A.WAIT_0XFirst55:
                    // Each byte seen while waiting clears the buffer first, so bytes before an STX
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
                    // A frame longer than the 5000-byte buffer is discarded: the byte that would
                    // overflow is dropped and the parser goes back to waiting for STX.
                    if (_index >= _buf.Length)
                    {
                        Reset();
                        break;
                    }
                    AddBuf(bData);

                    if (bData == AP_Nordatix_TransferredMeaning.ETX)
                    {
                        try
                        {
                            // The frame keeps its STX and ETX bytes and its payload exactly as
                            // received. For example, bytes 55 01 02 AA give _index 4 and a 4-byte
                            // frame.
                            OneFrameBytes = new byte[_index];
                            Array.Copy(_buf, OneFrameBytes, _index);
                            _isCompleteReceive = true;
                            // When _isTriggerMode is false, the frame is still stored and flagged
                            // complete, but no event is raised.
                            if (_onGetFrameData != null && _isTriggerMode)
                            {
                                _onGetFrameData(OneFrameBytes);
                            }
                        }
                        catch
                        {
                        }
                        // Reset runs after the try, so a subscriber that throws does not leave the
                        // old frame in the buffer.
                        Reset();

                    }
                    break;

            }
        }
        /// <summary>
        /// 添加新数据
        /// </summary>
        /// <param name="b"></param>
        protected void AddBuf(byte b)
        {
            // In the WAIT_0XLastAA state, _index is checked against _buf.Length before each call.
            // The first byte always lands at index 0 because Reset runs just before it.
            _buf[_index] = b;
            _index += 1;
        }

        protected void Reset()
        {
            _nextState = RECV_STAT_AP_A.WAIT_0XFirst55;
            _index = 0;
        }


        /// <summary>
        /// Returns false if the port is closed or if Write throws. The send-completed event runs
        /// only after a successful write, and an exception thrown from it also makes the method
        /// return false.
        /// </summary>
        public bool Start(byte[] buffer)
        {
            try
            {
                if (this.IsOpen)
                {
                    _isCompleteReceive = false;
                    this.Write(buffer, 0, buffer.Length);
                    if (_OnDataSendCompleted != null) _OnDataSendCompleted(buffer);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        private bool WaitReceive()
        {
            // With the default delay of 10 and 20 ms polls, this is 10*1000/20 = 500 polls. The
            // method returns true as soon as a frame completes, or false after about 10 s.
            int totalCount = _delay * 1000 / millisecondsTimeout;
            int count = 0;
            while (true)
            {
                if (_isCompleteReceive)
                {
                    return true;
                }
                Thread.Sleep(millisecondsTimeout);
                count++;
                if (count >= totalCount)
                {
                    break;
                }

            }
            return false;
        }


        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run; only then is the container
            // disposed before the SerialPort itself.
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
        /// Explicit INetSend implementation that forwards to SerialPort.Close.
        /// </summary>
        void INetSend.Close()
        {
            Close();
        }

        private IContainer components = null;
    }
}
