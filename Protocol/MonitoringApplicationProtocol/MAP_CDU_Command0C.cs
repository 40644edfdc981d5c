/*
 * Command unit for command code 0x0C with no parameters. Serialize writes only the CommandIdentity
 * byte, and PacketInitialize does nothing except return true. One constructor is for building a
 * command and the other takes received bytes, which it hands to the base class.
 */
using System.Collections.Generic;
using BELTEDEX.Protocol.NetworkProtocol;
namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// 命令码0x0C数据包类的定义。
    /// </summary>
    public class MAP_CDU_Command0C : MAP_CDU
    {
        #region 方法

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="np">
        /// 网络层协议类型枚举<see cref="NetworkProtocolType"/>
        /// </param>
        public MAP_CDU_Command0C(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            // Both constructors set the same display name.
            this._Name = "MAP层的命令单元";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">
        /// 从网络上收到的整组用于解码的数据
        /// </param>
        /// <param name="np">
        /// 网络层协议类型枚举<see cref="NetworkProtocolType"/>
        /// </param>
        public MAP_CDU_Command0C(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "MAP层的命令单元";
        }

        #region MAP_CDU 重写的方法

        public override bool PacketInitialize()
        {

            return true;

        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns>
        /// 序列化后的字节数组
        /// </returns>
        public override byte[] Serialize()
        {

            List<byte> lst = new List<byte>();
            try
            {
                // The serialized unit is this one byte.
                lst.Add(this.CommandIdentity);

            }
            catch
            {
            }
            // If reading CommandIdentity throws, an empty array is returned instead of an
            // exception.
            return lst.ToArray();
        }
        #endregion

         #endregion
    }
}
