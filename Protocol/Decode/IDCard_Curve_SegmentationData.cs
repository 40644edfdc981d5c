/*
 * Holds one segment record of ID-card curve data as three bytes: the segment ID, a processing
 * method and a limitation value. PacketInitialize parses them from _Data in that order, and
 * Serialize writes them back in the same order, so the two must stay in step. The
 * processing-method byte is also exposed as an enum and as that enum's description text.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Common;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 解密分段数据
    /// </summary>
    public class IDCard_Curve_SegmentationData : AbstractPacket
    {
        public int ID;
        public EnumSegmentationDataProcessMethod _EnumSegmentationDataProcessMethod
        {
            get {
                // The raw byte is cast directly, so a value with no matching enum member still
                // gives an enum value, only an unnamed one.
                return (EnumSegmentationDataProcessMethod)ProcessMethod; 
            }
        }
        public string ProcessMethodString
        {
            get
            {
               return EnumOperate.GetDescriptionFromEnumValue(_EnumSegmentationDataProcessMethod);
            }
        }
        public byte SegmentationID = 0;
        public byte ProcessMethod = 0;//字节号的数据处理方式
        public byte Limitation = 0; //判断点处理方式限制说明
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="np"></param>
        public IDCard_Curve_SegmentationData(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix):base(np)
        {
            _Name = "分段数据";
        }
        /// <summary>
        /// 构造函数，用接收到的二进制数据流初始化对象
        /// </summary>
        /// <param name="data">接收到的二进制数据流</param>
        public IDCard_Curve_SegmentationData(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "分段数据";
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            // Reads offsets 0, 1 and 2 of _Data; these offsets must match the byte order in
            // Serialize.
            SegmentationID = BitConverterHL.ToByte(_Data, 0, false);
            ProcessMethod = BitConverterHL.ToByte(_Data, 1, false);
            Limitation = BitConverterHL.ToByte(_Data, 2, false);
            return true;
        }

        /// <summary>
        /// 系列化成二进制数据流
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            // Always produces three bytes; for example SegmentationID 2, ProcessMethod 1 and
            // Limitation 0 give {0x02, 0x01, 0x00}.
            List<byte> bResult = new List<byte>();
            try
            {
                bResult.Add(SegmentationID);
                bResult.Add(ProcessMethod);
                bResult.Add(Limitation);
            }
            catch
            {
            }
            return bResult.ToArray();
        }
    }
}
