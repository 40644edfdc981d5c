namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 传输协议基类
    /// </summary>
    public abstract class TransportProtocolProvider
    {
        /// <summary>
        /// 初始化是否成功，由派生类的构造函数设置
        /// </summary>
        protected bool isSuccess = false;

        /// <summary>
        /// 网络状态：初始化成功为true
        /// </summary>
        public bool NetState
        {
            get { return isSuccess; }
        }

        /// <summary>
        /// 初始化(重现)配置，由派生类重写
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public abstract bool Start(byte[] data);

        /// <summary>
        /// 关闭连接
        /// </summary>
        public abstract void Close();
    }
}
