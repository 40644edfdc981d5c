/*
 * Command unit of the monitoring application layer; in its base form it carries a single command
 * byte.
 */
using System;
using System.Collections.Generic;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// MAP层的命令单元
    /// </summary>
    public class MAP_CDU : AbstractPacket
    {        
        public  bool IsValidForOnlyUdp=false; //此报文只用于UDP 响应 
        /// <summary>
        /// 命令类型
        /// </summary>
        public byte CommandIdentity=0x00;
        public MAP_CDU(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType np=BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";            
        }
        public MAP_CDU(byte[] data, BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType np = BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public override bool PacketInitialize()
        {
                 
          return true;
        }
        /// <summary>
        /// Produces exactly one byte, CommandIdentity, which defaults to 0x00, so a unit whose
        /// command is never set encodes as 00.
        /// </summary>
        public override byte[] Serialize()
        {
             List<byte> msgList = new List<byte>() { };
             try
             {
                 msgList.Add(this.CommandIdentity);
             }
             catch (Exception ex)
             {                 
             }
             return msgList.ToArray();
        }
    }
}
