/*
 * Command unit for the general data query. It takes no fields from incoming data, and its payload
 * is the single CommandIdentity byte.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 命令05 通用数据查询
    /// </summary>
    public class MAP_CDU_Command05 : MAP_CDU
    {
        public MAP_CDU_Command05(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix) : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command05(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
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
            List<byte> list = new List<byte>();
            try
            {
                // If adding the byte throws, the catch returns whatever the list holds, which is
                // an empty array.
                list.Add(CommandIdentity);
            }
            catch
            {

            }
            return list.ToArray();
        }

    }
}
