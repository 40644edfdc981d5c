/*
 * Writes a result record: one byte of name length, the name, a 16-bit result length and the result
 * text. PacketInitialize reads nothing and returns true, so received bytes leave every field at
 * its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    public class MAP_CDU_Command0E : MAP_CDU
    {
        /// <summary>
        /// 子项名称长度
        /// </summary>
        public byte SubItemNameLength = 0;

        /// <summary>
        /// 子项名称
        /// </summary>
        public string SubItemName = string.Empty;

        /// <summary>
        /// 测试值的长度
        /// </summary>
        public UInt16 ResultDataLength = 0;

        /// <summary>
        /// 结果数据，字符串型
        /// </summary>
        public string ResultData = "";

        /// <summary>
        /// MAP_CDU_Command0E
        /// </summary>
        /// <param name="np"></param>
        public MAP_CDU_Command0E(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "MAP层的命令单元";

        }

        /// <summary>
        /// MAP_CDU_Command0E
        /// </summary>
        /// <param name="data"></param>
        /// <param name="np"></param>
        public MAP_CDU_Command0E(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "MAP层的命令单元";

        }

        /// <summary>
        /// PacketInitialize
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            return true;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> result = new List<byte>();

            try
            {
                // Both length fields are written as set and are not computed from the strings. The
                // caller must keep SubItemNameLength and ResultDataLength in step with the encoded
                // text.
                result.Add(this.SubItemNameLength);
                // The name is encoded by BitConverterHL.GetBytes with no encoding named, unlike
                // the LIS record, which passes UTF-8.
                result.AddRange(BitConverterHL.GetBytes(this.SubItemName, false));
                // A UInt16 length allows result text up to 65535, against 255 for the one-byte
                // name length.
                result.AddRange(BitConverterHL.GetBytes(this.ResultDataLength, false));
                result.AddRange(BitConverterHL.GetBytes(this.ResultData, false));
            }
            catch
            {
            }
            return result.ToArray();
        }
    }
}
