/*
 * Command unit for P point positioning. It serializes one byte holding NumberOfPeaks, followed by
 * PeakLocation converted by BitConverterHL.GetBytes with its flag set to false. Both constructors
 * mark the unit as valid only over UDP, and PacketInitialize just returns true.
 */
using System.Collections.Generic;
using System.Text;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.Protocol.Decode;
using BELTEDEX;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Protocol.AccessProtocol;
namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// P点定位及区间上下限数据包类的定义。
    /// </summary>
    public class MAP_CDU_Command11 : MAP_CDU
    {
        #region 域成员

        /// <summary>
        /// 峰个数
        /// </summary>
        public byte NumberOfPeaks = 0;
       

        /// <summary>
        /// 峰位置
        /// </summary>
        public List<byte> PeakLocation = new List<byte>();

 

        #endregion
        #region 方法

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="np">
        /// 网络层协议类型枚举<see cref="NetworkProtocolType"/>
        /// </param>
        public MAP_CDU_Command11(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "MAP层的命令单元";
            // Both constructors set this flag, so the unit is marked UDP-only whether it is built
            // or decoded.
            this.IsValidForOnlyUdp = true;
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
        public MAP_CDU_Command11(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "MAP层的命令单元";
            this.IsValidForOnlyUdp = true;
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
                // The peak count is always the first byte of the serialized unit.
                lst.Add(this.NumberOfPeaks);
                lst.AddRange(BitConverterHL.GetBytes(this.PeakLocation, false));
            }
            catch
            {
            }
            // If the conversion throws, the bytes added so far are returned; for example, only the
            // peak count byte.
            return lst.ToArray();
        }
        #endregion
        #endregion
    }
}
