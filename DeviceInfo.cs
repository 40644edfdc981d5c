namespace BELTEDEX
{
    /// <summary>
    /// 搜索到的仪器信息
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// 串口名称
        /// </summary>
        public string ComName { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 仪器编号
        /// </summary>
        public string InstrumentNumber { get; set; }
    }
}
