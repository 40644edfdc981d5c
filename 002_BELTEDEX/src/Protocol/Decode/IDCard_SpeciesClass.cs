/*
 * A one-byte packet that carries the species type of a reaction card. PacketInitialize reads byte
 * 0 of _Data into IDCard_SpeciesClassType. Serialize writes that value back as a single byte. ID
 * is not part of either byte form. The string property maps the enum to its description label.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 用于命令08——发送卡参的解码类
    /// </summary>
    public class IDCard_SpeciesClass : AbstractPacket
    {
        /// <summary>
        /// 反应卡ID
        /// </summary>
        public int ID;

        /// <summary>
        /// 品种类型
        /// </summary>
        public EnumIDCard_SpeciesClassType IDCard_SpeciesClassType;


        /// <summary>
        /// 品种枚举类型
        /// </summary>
        public EnumIDCard_SpeciesClassType _EnumIDCard_SpeciesClassType
        {
            // Another name for the public IDCard_SpeciesClassType field.
            get { return IDCard_SpeciesClassType; }

        }
        /// <summary>
        /// 品种枚举类型对应的标签
        /// </summary>
        public string IDCard_SpeciesClassTypeString
        {
            get
            {
                return Common.EnumOperate.GetDescriptionFromEnumValue(_EnumIDCard_SpeciesClassType);
            }
        }

        /// <summary>
        /// 初始画一个新实例
        /// </summary>
        public IDCard_SpeciesClass(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            // Both constructors give the packet the same display name. Only the second one passes
            // raw bytes to the base class.
            this._Name = "品种";
        }
        /// <summary>
        /// 初始画一个新实例
        /// </summary>
        public IDCard_SpeciesClass(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "品种";
        }
        public override bool PacketInitialize()
        {
            // Only the first byte is used, and any further bytes are ignored. The value is cast
            // without checking that it is a defined member.
            this.IDCard_SpeciesClassType = (EnumIDCard_SpeciesClassType)BitConverterHL.ToByte(_Data, 0, false);
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> Resultbytes = new List<byte>();
            try
            {
                // The enum value is narrowed to one byte, which mirrors the single byte read in
                // PacketInitialize.
                Resultbytes.Add((Byte)IDCard_SpeciesClassType);
            }
            catch
            {
            }
            return Resultbytes.ToArray();
        }
    }
}
