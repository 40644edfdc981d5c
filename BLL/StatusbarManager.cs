/*
 * Builds the status-bar text for the current device and reports the program's own version.
 * GetCommModeInfo picks a check by the device's communication mode. For the Ethernet mode it uses
 * a network status test, and otherwise it tries to open and close the device's serial port. It
 * then formats the outcome into one pipe-separated line for display.
 */
using System;
using BELTEDEX.Model;
using BELTEDEX.TransportProtocol;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Reflection;

namespace BELTEDEX.BLL
{
    /// <summary>
    /// 功能：状态栏处理, 如网络连通状态查询, 软件个版本信息
    /// </summary>
    public class StatusbarManager
    {
        /// <summary>
        /// 获取通信状态信息
        /// </summary>
        /// <param name="currRepeater"></param>
        /// <returns></returns>
        public string GetCommModeInfo(Repeater currRepeater)
        {
            // A null repeater skips every check and returns this empty string.
            string showText = string.Empty;
            if (currRepeater != null)
            {
                //显示的信息
                bool status = false;  //状态

                if (currRepeater.CommModeCode == (short)DAL.EnumCommModeCode.以太网)//UDP通讯方式
                {
                    // The status comes from NetIOStatusTester alone; no packet is sent to EquipIP
                    // here, which is only used in the text.
                    status = NetIOStatusTester.GetLocalConnectionStatus();     //状态

                    if (status)
                        showText = string.Format("网络正常|通信方式：UDP|IP地址：{0}|端口号：{1}|", currRepeater.EquipIP, currRepeater.EquipPort);
                    else
                        showText = string.Format("网络异常|通信方式：UDP|IP地址：{0}|端口号：{1}|", currRepeater.EquipIP, currRepeater.EquipPort);
                }
                else //串口通讯方式
                {
                    SerialPortAutoSelector sp = new SerialPortAutoSelector();
                    // CheckComStatus opens and closes the port, so a port already held open
                    // elsewhere is reported as a failure. The baud rate in the text below is a
                    // fixed literal and is not read from the port.
                    status = sp.CheckComStatus(currRepeater.SerialPortName);     //状态

                    if (status)
                        showText = string.Format("串口打开成功|通信方式：UART|端口号：{0}|波特率：115200|", currRepeater.SerialPortName);
                    else
                        showText = string.Format("串口打开失败|通信方式：UART|端口号：{0}|波特率：115200|", currRepeater.SerialPortName);
                }
            }
            return showText;

        }

        /// <summary>
        /// 获取软件版本信息
        /// </summary>
        /// <remarks>.Net方式</remarks>
        /// <param name="currRepeater"></param>
        /// <returns></returns>
        public string GetSoftWareVersion(Repeater currRepeater)
        {
            //.Net方式
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
