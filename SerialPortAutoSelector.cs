/*
 * Finds and tests serial ports for the device. SerialPortCommunicateTest opens a
 * SerialPortProvider on a named port and sends an encoded 荧光测试 command. It sets IsPass once any
 * frame comes back, so callers read IsPass after giving the device time to answer.
 * GetAvaliableCom, CheckComStatus and GetDefaultCom only test whether a port can be opened and
 * closed. Dispose closes the last provider.
 */
using System;
using System.Windows.Forms;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.TransportProtocol;

namespace BELTEDEX
{
    public class SerialPortAutoSelector : IDisposable
    {
        private string comName = "COM1";
        public string ComName
        {
            get { return comName; }
            set { comName = value; }
        }
        /// <summary>
        /// Cleared at the start of each test and set by _OnGetFrameData; nothing in this class
        /// waits for the reply.
        /// </summary>
        private bool isPass = false;
        public bool IsPass
        {
            get { return isPass; }
            set { isPass = value; }
        }
        public delegate void OnReceiveData(string com);
        public event OnReceiveData _OnReceiveData;
        private SerialPortProvider _SerialPortSender;
        /// <summary>
        /// One encoder is reused for every test.
        /// </summary>
        AP_Nordatix_EncoderFactory AP_A_Encoder = new AP_Nordatix_EncoderFactory();
        #region  方法
        public void SerialPortCommunicateTest(string comName)
        {
            try
            {
                if (!string.IsNullOrEmpty(comName))
                {
                    this.comName = comName;
                    // Cleared before the new test so that only a reply after this point sets it
                    // again.
                    isPass = false;

                    // An earlier sender is closed first, so its port is free for the next test.
                    if (_SerialPortSender != null)
                    {
                        _SerialPortSender.Close();
                    }
                    // Each test gets a new provider with the frame handler attached; the previous
                    // one was closed above.
                    _SerialPortSender = new SerialPortProvider(comName, NetworkProtocolType.AP_Nordatix, 10);
                    _SerialPortSender._onGetFrameData += new OnGetFrameData(_OnGetFrameData);

                    //连接仪器
                    byte[] data = AP_A_Encoder.EncodeCommand(EnumFunctionProtocolType.荧光测试);
                    if (_SerialPortSender != null)
                    {
                        // Start sends the command and the method returns without waiting. Any
                        // exception in this method is swallowed.
                        _SerialPortSender.Start(data);
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 获得可用串口（优先有通信的）
        /// </summary>
        /// <returns></returns>
        public string GetAvaliableCom()
        {
            bool result = false;
            int i = 0;
            // Tries COM1 through COM20 in order and returns the first that opens, whether or not a
            // device answers on it.
            while (i < 20)
            {
                try
                {
                    string portName = "COM" + (i + 1).ToString();
                    System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort(portName);
                    sp.Open();
                    sp.Close();
                    result = true;
                    return portName;
                }
                catch (Exception)
                {

                }
                i++;
            }
            if (!result)
            {
                // Reached only when none of the twenty ports opens; the box blocks until the user
                // closes it, and then null is returned.
                MessageBox.Show("没有找到任何可用串口", "错误提示");
            }
            return null;
        }
        /// <summary>
        /// 检查特定com口是否可用
        /// </summary>
        /// <param name="Com"></param>
        /// <returns></returns>
        public bool CheckComStatus(string Com)
        {
            bool result = false;
            try
            {
                // Any failure, such as a missing port or one already open, gives false. A
                // successful check briefly holds the port.
                System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort(Com);
                sp.Open();
                sp.Close();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public string GetDefaultCom()
        {
            string result = null;
            // Unlike GetAvaliableCom, this uses the names the system reports, in their returned
            // order, and shows no message; null means none could be opened.
            string[] sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string portName in sPortNames)
            {
                try
                {
                    System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort(portName);
                    sp.Open();
                    sp.Close();
                    result = portName;
                    break;
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
        public void Dispose()
        {
            try
            {
                // Errors from Close are ignored.
                if (_SerialPortSender != null)
                {
                    //关闭串口
                    _SerialPortSender.Close();
                }
            }
            catch
            {
            }
        }
        private void ReSet()
        {
            isPass = false;
        }
        #endregion

        private void _OnGetFrameData(byte[] dataMsm)
        {
            try
            {
                // Any received frame sets the flag; its bytes are not checked.
                this.isPass = true;
            }
            catch
            {
            }
        }
    }
}
