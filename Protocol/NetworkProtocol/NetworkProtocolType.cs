using System.ComponentModel;

namespace BELTEDEX.Protocol.NetworkProtocol
{
    /// <summary>
    /// 监控协议类型（设备表MonitorProtocolCode保存的编码）
    /// </summary>
    public enum NetworkProtocolType : byte
    {
        /// <summary>
        /// These numbers are stored as codes in device records, so keep each value when adding or
        /// reordering members.
        /// </summary>
        [Description("AP_Nordatix协议")]
        AP_Nordatix = 1,
        /// <summary>
        /// 0 is the enum's default, so an unset value means this protocol.
        /// </summary>
        [Description("单通道上传LIS协议")]
        AP_SingleChannelUploadLISProtocol = 0
    }
}
