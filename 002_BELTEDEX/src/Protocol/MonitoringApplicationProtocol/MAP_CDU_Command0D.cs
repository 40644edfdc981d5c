using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// MAP_CDU_Command0D
    /// </summary>
    public class MAP_CDU_Command0D : MAP_CDU
    {
        /// <summary>
        /// 结果打印请求命令携带的数据
        /// </summary>
        public AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct = new AP_Nordatix_A4PrintDataStruct(NetworkProtocolType.AP_Nordatix);

        /// <summary>
        /// MAP_CDU_Command0D
        /// </summary>
        /// <param name="np"></param>
        public MAP_CDU_Command0D(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "MAP层的命令单元";

        }

        /// <summary>
        /// MAP_CDU_Command0D
        /// </summary>
        /// <param name="data"></param>
        /// <param name="np"></param>
        public MAP_CDU_Command0D(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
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
            // The print data is not parsed from received bytes; AP_Nordatix_A4PrintDataStruct
            // stays as it was constructed.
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
                // A null print struct gives an empty body. An exception from the struct's
                // Serialize is swallowed, which also yields an empty array.
                if(this.AP_Nordatix_A4PrintDataStruct!=null)result.AddRange(this.AP_Nordatix_A4PrintDataStruct.Serialize());
            }
            catch
            {
            }
            return result.ToArray();
        }
    }

}
