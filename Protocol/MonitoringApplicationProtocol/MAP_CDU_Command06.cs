/*
 * Command unit for the current-process data query. It reads nothing from incoming data and
 * serializes to an empty payload.
 */
using System.Collections.Generic;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 命令06当前进程数据查询
    /// </summary>
    public class MAP_CDU_Command06 : MAP_CDU
    {
        public MAP_CDU_Command06(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix) : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command06(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }

        public override bool PacketInitialize()
        {
            return true;
        }

        public override byte[] Serialize()
        {
            // No bytes are added, so this always returns a zero-length array and the command
            // carries no payload of its own at this layer.
            List<byte> list = new List<byte>();
            try
            {
            }
            catch
            {
            }
            return list.ToArray();
        }

    }
}
