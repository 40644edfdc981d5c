using System;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 协议包抽象基类：保存收到的数据并由派生类解析、校验、组包
    /// </summary>
    [Serializable]
    public abstract class AbstractPacket : IDisposable
    {
        #region 字段
        /// <summary>
        /// 协议包名称
        /// </summary>
        protected string _Name = string.Empty;
        /// <summary>
        /// 收到的数据（组包时为null）
        /// </summary>
        protected byte[] _Data;
        /// <summary>
        /// 数据长度，派生类解析后可改为实际占用的字节数
        /// </summary>
        protected int _Length;
        /// <summary>
        /// 校验信息
        /// </summary>
        protected StringBuilder _VerifyMsg = new StringBuilder();
        /// <summary>
        /// 监控协议类型
        /// </summary>
        protected NetworkProtocolType monitorProtocolCode;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数，用于组包
        /// </summary>
        /// <param name="np">监控协议类型</param>
        public AbstractPacket(NetworkProtocolType np)
        {
            // Build constructor: _Data stays null, so Data returns a fresh Serialize result and
            // GetActualLength gives 0.
            monitorProtocolCode = np;
        }

        /// <summary>
        /// 构造函数，保存收到的数据后立即解析
        /// </summary>
        /// <param name="data">收到的数据</param>
        /// <param name="np">监控协议类型</param>
        public AbstractPacket(byte[] data, NetworkProtocolType np)
        {
            _Data = data;
            _Length = data == null ? 0 : data.Length;
            monitorProtocolCode = np;
            // This virtual call runs before the derived constructor body, so derived code such as
            // the _Name assignment comes after parsing. Derived field initializers have already
            // run by then, so they do not overwrite parsed values. The return value is ignored, so
            // a failed parse still yields an object.
            PacketInitialize();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 协议包名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int Length
        {
            get { return _Length; }
        }

        /// <summary>
        /// 监控协议类型
        /// </summary>
        public NetworkProtocolType MonitorProtocolCode
        {
            get { return monitorProtocolCode; }
            set { monitorProtocolCode = value; }
        }

        /// <summary>
        /// 协议包数据：收到的包为收到的字节，组包时为组包结果
        /// </summary>
        public byte[] Data
        {
            get
            {
                // Nothing is cached: each read calls Serialize again and reflects the current
                // field values.
                if (_Data == null)
                    return Serialize();
                return _Data;
            }
        }

        /// <summary>
        /// 校验是否通过
        /// </summary>
        public bool IsVerifyPass
        {
            get { return PacketVerify(); }
        }
        #endregion

        #region 抽象方法
        /// <summary>
        /// 解析报文
        /// </summary>
        public abstract bool PacketInitialize();

        /// <summary>
        /// 组包
        /// </summary>
        public abstract byte[] Serialize();
        #endregion

        #region 校验
        /// <summary>
        /// 协议校验：长度校验和校验码校验
        /// </summary>
        public virtual bool PacketVerify()
        {
            return PacketVerifyLenth() && PacketVerifyCode();
        }

        /// <summary>
        /// 长度校验，由派生类重写
        /// </summary>
        public virtual bool PacketVerifyLenth()
        {
            return true;
        }

        /// <summary>
        /// 获得预期校验码，由派生类重写
        /// </summary>
        public virtual object GetVerifyExpectedCode()
        {
            return null;
        }

        /// <summary>
        /// 获得实际校验码，由派生类重写
        /// </summary>
        public virtual object GetVerifyActualCode()
        {
            return null;
        }

        /// <summary>
        /// 校验码校验：比较预期校验码和实际校验码
        /// </summary>
        public virtual bool PacketVerifyCode()
        {
            // Two nulls compare equal, so with the base getters this check passes. Boxed values
            // only match when both are the same type, so a ushort never equals an int of the same
            // number.
            return object.Equals(GetVerifyExpectedCode(), GetVerifyActualCode());
        }

        /// <summary>
        /// 获得实际数据长度
        /// </summary>
        public virtual int GetActualLength()
        {
            return _Data == null ? 0 : _Data.Length;
        }
        #endregion

        /// <summary>
        /// 释放收到的数据
        /// </summary>
        public void Dispose()
        {
            // After this, Data falls back to Serialize.
            _Data = null;
            _Length = 0;
        }
    }
}
