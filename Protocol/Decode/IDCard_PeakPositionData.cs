/*
 * Holds one four-byte peak position record from a card's system data block: peak name, start
 * position, end position and number of peaks, in that order. PacketInitialize reads them from
 * offsets 0 to 3 of the data, and Serialize writes them back in the same order, so the two
 * round-trip. ID is neither read nor written here.
 */
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 卡片峰值位置数据（系统数据块）
    /// </summary>
    public class IDCard_PeakPositionData : AbstractPacket
    {
        /// <summary>
        /// 峰值名称
        /// </summary>
        public EnumPeakName PeakName;
        public int ID;
        /// <summary>
        /// 峰值开始位置
        /// </summary>
        public byte StartPositionOfPeak = 0x00;
        /// <summary>
        /// 峰值结束位置
        /// </summary>
        public byte EndPositionOfPeak = 0x00;
        /// <summary>
        /// 峰值个数
        /// </summary>
        public byte NumberOfPeaks = 0x00;

        public IDCard_PeakPositionData(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix) :base(np)
        {
            _Name = "峰值位置数据";
        }
        public IDCard_PeakPositionData(byte[] data,NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data,np)
        {
            _Name = "峰值位置数据";
        }

        public override bool PacketInitialize()
        {
            // The byte is cast straight to EnumPeakName, so a value with no named member still
            // becomes an enum value.
            PeakName = (EnumPeakName)BitConverterHL.ToByte(_Data, 0, false);
            StartPositionOfPeak = BitConverterHL.ToByte(_Data, 1, false);
            EndPositionOfPeak = BitConverterHL.ToByte(_Data, 2, false);
            NumberOfPeaks = BitConverterHL.ToByte(_Data, 3, false);
            // No length check comes before these reads; the data must hold at least four bytes.
            return true;
        }

        /// <summary>
        /// 峰值位置数据系列化
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            // Adding the four fields cannot throw, so the output is exactly four bytes.
            List<byte> result = new List<byte>();
            try
            {
                result.Add((byte)this.PeakName);
                result.Add(this.StartPositionOfPeak);
                result.Add(this.EndPositionOfPeak);
                result.Add(this.NumberOfPeaks);
            }
            catch
            {
            }
            return result.ToArray();
        }
    }
}
