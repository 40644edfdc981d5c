using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// ID卡系数（8字节双精度浮点数，高字节在前）
    /// </summary>
    public class IDCard_Coefficient : AbstractPacket
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID;
        /// <summary>
        /// 系数值
        /// </summary>
        public double Coefficient = 0;

        public IDCard_Coefficient(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "系数";
        }

        /// <summary>
        /// 解析8字节系数，不足8字节时系数保持0
        /// </summary>
        public override bool PacketInitialize()
        {
            if (_Data == null || _Data.Length < 8)
                return false;
            Coefficient = BitConverter.ToDouble(BitConverterHL.GetBytes(_Data.Take(8).ToList(), false), 0);
            return true;
        }

        /// <summary>
        /// 系数序列化为8字节
        /// </summary>
        public override byte[] Serialize()
        {
            return BitConverterHL.GetBytes(BitConverter.GetBytes(Coefficient).ToList(), false);
        }
    }
}
