/*
 * A MAP-layer command unit for writing a card barcode. Serialize emits CommandIdentity, the
 * two-byte start address, the two-byte data length and then the ParamValue bytes. PacketInitialize
 * accepts received data without parsing it.
 */
using BELTEDEX.Protocol.NetworkProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// CDU类，MAP层的命令单元
    /// </summary>
    public class MAP_CDU_Command0F : MAP_CDU
    {
        #region 公有属性
        public UInt16 WriteIDCardStartAddress = 0x00;              //卡条码开始地址
        /// <summary>
        /// Serialize writes this value as set and does not compute it from ParamValue.
        /// </summary>
        public UInt16 WriteIDCardDataLength = 0x00;                //卡条码数据长度
        public List<byte> ParamValue = new List<byte>();           //卡条码数据ASCII
        #endregion
        /// <summary>
        /// 构造方法
        /// </summary>
        public MAP_CDU_Command0F(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="data">接收数据源</param>
        public MAP_CDU_Command0F(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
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
                myList.Add(CommandIdentity);

                //卡条码开始地址
                myList.AddRange(BitConverterHL.GetBytes(WriteIDCardStartAddress, false));
                //数据长度
                myList.AddRange(BitConverterHL.GetBytes(WriteIDCardDataLength, false));
                //数据
                myList.AddRange(BitConverterHL.GetBytes(ParamValue, false));
            }
            catch
            {
                // ignored
            }
            // If any step throws, the bytes added before it are returned as they stand.
            return myList.ToArray();
        }
    }
}
