using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 命令0B 检测板软件升级，数据为一个命令字节（MAP_CDU.Serialize）
    /// </summary>
    public class MAP_CDU_Command0B : MAP_CDU
    {
        /// <summary>
        /// This class adds no fields or overrides. The constructors differ only in whether received
        /// bytes reach the base.
        /// </summary>
        public MAP_CDU_Command0B(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command0B(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
    }
}
