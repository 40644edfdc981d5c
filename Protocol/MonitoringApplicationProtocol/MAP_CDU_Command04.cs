/*
 * Builds a MAP command unit whose byte layout depends on CommandIdentity. Parsing does nothing and
 * leaves ParamCount at zero and ParamValue empty, so only values set by the caller reach
 * Serialize.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    ///   【7.2-MAP 命令单元】
    /// </summary>
    public class MAP_CDU_Command04 : MAP_CDU
    {
        #region 构造函数
        public MAP_CDU_Command04(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }
        public MAP_CDU_Command04(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        #endregion


        /**********各部分数据成员**********/
        #region 信息单元数据成员


        /// <summary>
        /// 控制参数数量
        /// </summary>
        public byte ParamCount = 0;

        /// <summary>
        /// 控制参数值
        /// </summary>
        public List<byte> ParamValue = new List<byte>();
        #endregion
    
        /**************重载函数**************/
        #region 重载抽象函数
        /// <summary>
        /// 解析报文
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            return true;
        }

        #region 序列化重写函数
        /// <summary>
        /// 将报文转化为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> list = new List<byte>();
            try
            {
                // Identity 0x01 is sent as a single byte and the parameter fields are ignored. Any
                // other identity is followed by ParamCount and then the bytes that
                // BitConverterHL.GetBytes makes from ParamValue.
                if (CommandIdentity == 0x01)
                {
                    list.Add(CommandIdentity);
                }
                else
                {
                    list.Add(CommandIdentity);
                    // ParamCount is written as set and is not taken from ParamValue.Count, so the
                    // caller must keep the two in step.
                    list.Add(ParamCount);
                    list.AddRange(BitConverterHL.GetBytes(ParamValue, false));
                }
            }
            catch
            {
            }
            // If building throws, appending stops and the bytes gathered so far are returned.
            return list.ToArray();
        }
        #endregion
        #endregion
    }
}
