/*
 * Builds the payload of MAP command unit 08, which holds a 16-bit start address and a 16-bit data
 * length for reading ID card information and serializes them as four bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// MAP层命令单元08
    /// </summary>
    public class MAP_CDU_Command08 : MAP_CDU
    {
        /// <summary>
        /// 读取身份证信息的帧数据起始地址-2字节
        /// </summary>
        public UInt16 ReadIDCardStartAddress = 0;

        /// <summary>
        /// 读取的身份证信息的数据域长度-2字节
        /// </summary>
        public UInt16 ReadIDCardDataLength = 0;

        public MAP_CDU_Command08(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command08(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// Reports success without parsing any bytes into the two fields.
        /// </summary>
        public override bool PacketInitialize()
        {
            //不执行任何操作
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> data = new List<byte>();
            // Any exception from the conversions is swallowed, so the result can hold fewer than
            // four bytes.
            try
            {
                data.AddRange(BitConverterHL.GetBytes(this.ReadIDCardStartAddress, false));
                data.AddRange(BitConverterHL.GetBytes(this.ReadIDCardDataLength, false));
            }
            catch { }

            // With start address 0x0010 and length 0x0020, this gives four bytes: two for the
            // address, then two for the length.
            return data.ToArray();
        }

    }
}
