/*
 * Encoder for print-data frames. It fixes the function type to 数据打印 and fills a MAP_CDU_Command0A
 * with a print command, a data length and parameter bytes, then nests that unit the same way the
 * base encoder does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.Encode
{
    public class AP_Nordatix_EncoderForCommand0A : AP_Nordatix_Encoder
    {
        /// <summary>
        /// The base constructor has already called InitializeComponent, so this second call sets
        /// the same value again.
        /// </summary>
        public AP_Nordatix_EncoderForCommand0A()
        {
            InitializeComponent();
        }
       
        public override void InitializeComponent()
        {
            //说明 此协议属于MAP层的
            enumFunctionProtocolType =Protocol.EnumFunctionProtocolType.数据打印;              
        }

        /// <summary>
        /// This overload does not override the base CreateMAP_CDU overloads. The print command enum
        /// becomes CommandIdentity through a byte cast, and the unit is also stored in _MAP_CDU.
        /// </summary>
        public BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU CreateMAP_CDU(EnumPrintCommandType EnumPrintCommandType,UInt16 PrintDataLength, List<Byte> ParamValue)
        {
            BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU_Command0A _MAP_CDU0A = new MonitoringApplicationProtocol.MAP_CDU_Command0A(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU0A.CommandIdentity = (byte)EnumPrintCommandType;
            _MAP_CDU0A.PrintDataLength = PrintDataLength;
            // The unit keeps a reference to the caller's list rather than a copy.
            _MAP_CDU0A.ParamValue = ParamValue;
            _MAP_CDU = _MAP_CDU0A;
            return _MAP_CDU;
        }
        /// <summary>
        /// 用户程序中最终调用,编码工序的输入设置输出
        /// </summary>
        /// <returns></returns>
        public byte[] Encode(EnumPrintCommandType EnumPrintCommandType,UInt16 PrintDataLength, List<Byte> ParamValue)
        {
            BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_A _MAP_A = new Protocol.MonitoringApplicationProtocol.MAP_A(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU = CreateMAP_CDU(EnumPrintCommandType,PrintDataLength,ParamValue);
            _MAP_A.MAP_CDU = _MAP_CDU;

            BELTEDEX.Protocol.NetworkProtocol.NP_A _NP_Data = new Protocol.NetworkProtocol.NP_A() { NP_PDU = _MAP_A };

            _AP_Nordatix = new BELTEDEX.Protocol.AccessProtocol.AP_Nordatix(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_Data;
            var APValue= BELTEDEX.Protocol.AccessProtocol.AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);                       
            return APValue.ToArray();
        }
    }
}
