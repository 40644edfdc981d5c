/*
 * Command unit whose payload is one 16-bit parameter. Incoming data is not parsed, and Serialize
 * writes ParamValue through BitConverterHL with the false flag, which sets the byte layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// CRT发起-连接请求
    /// </summary>
    public class MAP_CDU_Command07 : MAP_CDU
    {

        /// <summary>
        /// Serialized as two bytes. Keeps 150 unless a caller assigns another value before
        /// Serialize.
        /// </summary>
        public UInt16 ParamValue = 150;

        public MAP_CDU_Command07(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command07(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }

        //初始化
        public override bool PacketInitialize()
        {
            // Received bytes are ignored, so ParamValue stays at its current value.
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> Resultbytes = new List<byte>();
            try
            {
                Resultbytes.AddRange(BitConverterHL.GetBytes(ParamValue, false));
            }
            catch
            {
            }
            return Resultbytes.ToArray();
        }
    }
}
