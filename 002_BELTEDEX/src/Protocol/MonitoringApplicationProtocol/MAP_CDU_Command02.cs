/*
 * Encodes a command unit as its identity byte. For any identity other than 0x01, ParamCount
 * follows, then the bytes BitConverterHL.GetBytes makes from ParamValue. Parsing reads only the
 * identity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    public class MAP_CDU_Command02 : MAP_CDU
    {
        /// <summary>
        /// 参数个数
        /// </summary>
        public byte ParamCount = 0;

        /// <summary>
        /// 参数值
        /// </summary>
        public List<byte> ParamValue = new List<byte>();

        /// <summary>
        /// MAP_CDU_Command02
        /// </summary>
        /// <param name="np"></param>
        public MAP_CDU_Command02(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "MAP层的命令单元";

        }

        /// <summary>
        /// MAP_CDU_Command02
        /// </summary>
        /// <param name="data"></param>
        /// <param name="np"></param>
        public MAP_CDU_Command02(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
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
            // Only the first byte is read, and ParamCount and ParamValue keep their values, so a
            // received command carries no parameters.
            this.CommandIdentity = BitConverterHL.ToByte(this._Data, 0, false);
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
                // Identity 0x01 is sent alone as a single byte, whatever ParamCount and ParamValue
                // hold.
                if (this.CommandIdentity == 0X01)
                {
                    result.Add(this.CommandIdentity);
                }
                else
                {
                    result.Add(this.CommandIdentity);
                    // ParamCount is written as set, not counted from ParamValue. A caller adding
                    // two values must also set it to 2, so the output is the identity, then 0x02,
                    // then the values.
                    result.Add(this.ParamCount);
                    result.AddRange(BitConverterHL.GetBytes(this.ParamValue, false));

                }
            }
            catch
            {
            }
            return result.ToArray();
        }
    }
}
