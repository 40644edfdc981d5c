/*
 * Packet carrying a single species-class code. PacketInitialize casts byte 0 of _Data to the enum,
 * and Serialize writes it back as one byte. The string property returns the enum value's
 * description for display.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    public class IDCard_SpeciesClass : AbstractPacket
    {
        /// <summary>
        /// Neither parsing nor serialization reads or writes this field.
        /// </summary>
        public int ID;
        public EnumIDCard_SpeciesClassType IDCard_SpeciesClassType;
        public EnumIDCard_SpeciesClassType _EnumIDCard_SpeciesClassType { get { return IDCard_SpeciesClassType; } }
        public string IDCard_SpeciesClassTypeString { get { return EnumOperate.GetDescriptionFromEnumValue(_EnumIDCard_SpeciesClassType); } }

        public IDCard_SpeciesClass(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "品种";
        }

        public IDCard_SpeciesClass(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "品种";
        }

        public override bool PacketInitialize()
        {
            //解析数据，并修改包对象
            IDCard_SpeciesClassType = (EnumIDCard_SpeciesClassType)(BitConverterHL.ToByte(_Data, 0, false));
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> Resultbytes = new List<byte>();
            try
            {
                // The serialized packet is always exactly this one byte.
                Resultbytes.Add((byte)IDCard_SpeciesClassType);
            }
            catch
            {
            }
            return Resultbytes.ToArray();
        }
    }
}
