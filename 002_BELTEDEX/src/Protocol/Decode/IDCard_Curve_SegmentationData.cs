/*
 * Holds one segmentation record of a test-strip card curve as three single-byte fields: a segment
 * ID, a processing method and a limit. PacketInitialize reads them from the packet bytes, and
 * Serialize writes them back in the same order, so the two must change together.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 血气分析仪：试条卡曲线参数分段数据
    /// </summary>
    public class IDCard_Curve_SegmentationData : AbstractPacket
    {
        /// <summary>
        /// Set by callers only; it is neither read from nor written to the packet bytes.
        /// </summary>
        public int ID;
        /// <summary>
        /// Casts the raw byte as it stands, so a byte with no matching member still gives an enum
        /// value of that number.
        /// </summary>
        public EnumSegmentationDataProcessMethod _EnumSegmentationDataProcessMethod
        {
            get { return (EnumSegmentationDataProcessMethod)ProcessMethod; }
        }
        public string ProcessMethodString
        {
            get { return EnumOperate.GetDescriptionFromEnumValue(_EnumSegmentationDataProcessMethod); }
        }
        public byte SegmentationID = 0;
        public byte ProcessMethod = 0;
        public byte Limitation = 0;
        public IDCard_Curve_SegmentationData(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "分段数据";
        }
        public IDCard_Curve_SegmentationData(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "分段数据";
        }

        /// <summary>
        /// Needs at least 3 bytes in _Data: byte 0 is SegmentationID, byte 1 is ProcessMethod and
        /// byte 2 is Limitation.
        /// </summary>
        public override bool PacketInitialize()
        {
            SegmentationID = BitConverterHL.ToByte(_Data, 0);
            ProcessMethod = BitConverterHL.ToByte(_Data, 1);
            Limitation = BitConverterHL.ToByte(_Data, 2);
            return true;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> list = new List<byte>();
            try
            {
                list.Add(SegmentationID);
                list.Add(ProcessMethod);
                list.Add(Limitation);
            }
            catch
            {
            }
            return list.ToArray();
        }
    }
}
