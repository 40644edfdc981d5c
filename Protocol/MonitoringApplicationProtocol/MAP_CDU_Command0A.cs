/*
 * Command unit for the print command at the monitoring-application layer. Serialize writes only
 * the command byte when CommandIdentity is 0; otherwise it writes the command byte, then
 * PrintDataLength, then ParamValue. PacketInitialize reads nothing from incoming data and always
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 其它命令
    /// </summary>
    public class MAP_CDU_Command0A : MAP_CDU
    {
        /// <summary>
        /// Set separately from ParamValue; Serialize writes it as given and never checks it against
        /// ParamValue's count.
        /// </summary>
        public UInt16 PrintDataLength = 0;
        public List<byte> ParamValue = new List<byte>();
        /// <summary>
        /// 构造函数,将父类中的CommandIdentity用IndentifyId替换
        /// </summary>
        /// <param name="np"></param>
        public MAP_CDU_Command0A(NetworkProtocol.NetworkProtocolType np = Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        ///构造函数，用接收到的二进制数据流初始化对象
        ///将父类中的CommandIdentity用IndentifyId替换
        /// </summary>
        /// <param name="data">接收到的二进制数据流</param>
        /// <param name="np"></param>
        public MAP_CDU_Command0A(byte[] data, NetworkProtocol.NetworkProtocolType np = Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            return true;
        }
        /// <summary>
        /// 系列化成二进制数据流
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> bResult = new List<byte>();
            // Any exception while serializing is swallowed, and the bytes added up to that point
            // are returned.
            try
            {
                // Example: with CommandIdentity 0 the result is the single byte 0x00, whatever
                // PrintDataLength and ParamValue hold.
                if (CommandIdentity == 0)
                {
                    bResult.Add(CommandIdentity);
                }
                else
                {
                    bResult.Add(CommandIdentity);
                    bResult.AddRange(BitConverterHL.GetBytes(PrintDataLength,false));
                    bResult.AddRange(BitConverterHL.GetBytes(ParamValue, false));
                }
            }
            catch
            {
            }
            return bResult.ToArray();
        }
    }
}
