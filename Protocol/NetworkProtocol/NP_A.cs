using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.NetworkProtocol
{
    public class NP_A : AbstractPacket
    {
        /// <summary>
        /// 通用协议数据单元应答
        /// </summary>
        public MAP_A NP_PDU;

        /// <summary>
        /// 构造器
        /// </summary>
        public NP_A()
            : base(NetworkProtocolType.AP_Nordatix)
        {
            _Name = "网络层协议 A（NP：A）";
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="data">数据数组</param>
        public NP_A( byte[] data)
            : base(data,NetworkProtocolType.AP_Nordatix)
        {
            _Name = "网络层协议 A（NP：A）";
        }

        public override bool PacketInitialize()
        {
            //通用协议数据单元
            NP_PDU = new MAP_A(_Data.Skip(0).Take(_Data.Length).ToArray(),MonitorProtocolCode);
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> list = new List<byte>();
            try
            {
                // A null NP_PDU, or a unit whose Serialize fails and gives null, throws here, and
                // null comes back rather than an empty array.
                list.AddRange(NP_PDU.Serialize());
            }
            catch
            {
                return null;
            }
            return list.ToArray();
        }

    }
}
