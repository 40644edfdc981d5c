using System;
using System.Linq;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// ID卡结论（每条5字节），从剩余数据中取出自身长度
    /// </summary>
    public class IDCard_ResultData : AbstractPacket
    {
        /// <summary>
        /// 每条结论的字节数
        /// </summary>
        public const int ResultDataLength = 5;
        /// <summary>
        /// 序号
        /// </summary>
        public int ID;

        public IDCard_ResultData(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "结论";
        }

        /// <summary>
        /// 截取5字节作为本条结论，剩余不足5字节时取剩余字节
        /// </summary>
        public override bool PacketInitialize()
        {
            // Null data is rejected before Length is read.
            if (_Data == null)
                return false;
            // Keeps at most 5 bytes. Given 12 bytes, only the first 5 stay and _Length is 5; given
            // 3, all 3 stay and _Length is 3.
            _Length = Math.Min(ResultDataLength, _Data.Length);
            _Data = _Data.Take(_Length).ToArray();
            return true;
        }

        /// <summary>
        /// 结论序列化（原样写回）
        /// </summary>
        public override byte[] Serialize()
        {
            return _Data == null ? new byte[0] : _Data.ToArray();
        }
    }
}
