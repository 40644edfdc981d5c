/*
 * A MAP-layer command unit with no fields of its own. PacketInitialize accepts any data and
 * returns true, and Serialize returns an empty byte array, so this unit adds no bytes to a frame
 * built around it.
 */
using BELTEDEX.Protocol.NetworkProtocol;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// CDU类，MAP层的命令单元
    /// </summary>
    public class MAP_CDU_Command03 : MAP_CDU
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MAP_CDU_Command03(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="data">接收数据源</param>
        public MAP_CDU_Command03(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        /// <summary>
        /// 分析数据包
        /// </summary>
        public override bool PacketInitialize()
        {
            return true;
        }

        /// <summary>
        /// 组包
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> myList = new List<byte>();
            try
            {
            }
            catch
            {
                // ignored
            }
            // The result is an empty array rather than null, so callers that append or measure it
            // need no null check.
            return myList.ToArray();
        }
    }
}
