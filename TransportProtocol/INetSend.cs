namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 数据发送接口（串口、UDP）
    /// </summary>
    public interface INetSend
    {
        /// <summary>
        /// 发送数据
        /// </summary>
        bool Start(byte[] data);

        /// <summary>
        /// 关闭连接
        /// </summary>
        void Close();
    }
}
