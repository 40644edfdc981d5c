using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    ///  【7.4-MAP 层监控应用层协议 A】
    /// </summary>
    public class MAP_A : AbstractPacket
    {

        /// <summary>
        /// MAP层的命令单元
        /// </summary>
        public MAP_CDU MAP_CDU;

        #region 构造函数
        public MAP_A(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "监控应用层协议A";
        }
        public MAP_A(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "监控应用层协议A";
        }
        #endregion

        /**************重载函数**************/
        #region 重载抽象函数
        /// <summary>
        /// 解析报文
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
             // The whole payload is handed to the command unit unchanged; Skip(0).Take(Length)
             // only copies it, so the unit sees every byte from index 0 together with this
             // packet's monitor protocol code.
             this.MAP_CDU = new MAP_CDU(_Data.Skip(0).Take(_Data.Length).ToArray(), MonitorProtocolCode);
 
            return true;
        }
        #region 序列化重写函数
        /// <summary>
        /// 将报文转化为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> list = new List<byte>();
            try
            {
                // With no command unit an empty array is returned; if the unit's serializer
                // throws, null is returned instead of an empty or partial array.
                if (MAP_CDU != null) list.AddRange(MAP_CDU.Serialize());
            }
            catch
            {
                return null;
            }
            return list.ToArray();
        }
        #endregion
        #endregion
    }
}
