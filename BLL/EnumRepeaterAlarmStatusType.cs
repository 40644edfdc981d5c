namespace BELTEDEX.BLL
{
    /// <summary>
    /// 设备告警状态（决定设备树上的图标）
    /// </summary>
    public enum EnumRepeaterAlarmStatusType
    {
        /// <summary>
        /// 未知状态
        /// </summary>
        UnKnownStatus,
        /// <summary>
        /// 正常状态
        /// </summary>
        NormalStatus,
        /// <summary>
        /// 故障状态
        /// </summary>
        FaultStatus
    }
}
