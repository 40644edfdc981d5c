/*
 * Builds the command unit bytes for the monitoring application layer. The constructors only set
 * the display name and hand the data and network protocol type to the base, and PacketInitialize
 * does no work. Serialize writes the command identity, then the parameter count and parameter
 * values for any identity other than 0x01.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    public class MAP_CDU_Command04 : MAP_CDU
    {
        #region 操作参数值
        /// <summary>
        /// 参数数目
        /// </summary>
        public byte ParamCount = 0x00;

        /// <summary>
        /// 参数值list
        /// </summary>
        public List<byte> ParamValue = new List<byte>();

        #endregion

        #region 构造函数
        public MAP_CDU_Command04(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix) : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        public MAP_CDU_Command04(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix) : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        #endregion

        #region 抽象方法的实现
        public override bool PacketInitialize()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> tempData = new List<byte>();
            try
            {
                // Identity 0x01 carries no parameters, so it serializes to the single byte 0x01
                // whatever ParamValue holds.
                if (CommandIdentity == 0x01)
                {
                    tempData.Add(this.CommandIdentity);
                }
                else
                {
                    tempData.Add(this.CommandIdentity);
                    // ParamCount is written as set and is not derived from ParamValue, so callers
                    // must keep the two in step.
                    tempData.Add(this.ParamCount);
                    tempData.AddRange(BitConverterHL.GetBytes(this.ParamValue, false));
                }
                
            }
            catch { }
            return tempData.ToArray();
        }
    }
}
