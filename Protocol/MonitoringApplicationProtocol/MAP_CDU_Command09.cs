using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 命令09 检测ID卡，数据为一个命令字节（MAP_CDU.Serialize）
    /// </summary>
    public class MAP_CDU_Command09 : MAP_CDU
    {
        /// <summary>
        /// This class adds no fields or overrides. The constructors differ only in whether received
        /// bytes reach the base.
        /// </summary>
        public MAP_CDU_Command09(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command09(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
    }
}
