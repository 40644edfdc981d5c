/*
 * A MAP-layer command unit. Parsing reads only the first byte, as CommandIdentity. Serialize
 * writes that identity alone for command 0x01, and for any other command writes the identity,
 * ParamCount and the ParamValue bytes.
 */
using BELTEDEX.Protocol.NetworkProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    /// <summary>
    /// CDU类，MAP层的命令单元
    /// </summary>
    public class MAP_CDU_Command02 : MAP_CDU
    {
        /// <summary>
        /// Serialize writes this value as set and never derives it from ParamValue, so it does not
        /// track values added to the list.
        /// </summary>
        public Byte ParamCount = 0x00;                      //参数个数
        public List<byte> ParamValue = new List<byte>();    //参数值
        /// <summary>
        /// 构造方法
        /// </summary>
        public MAP_CDU_Command02(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="data">接收数据源</param>
        public MAP_CDU_Command02(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        /// <summary>
        /// 分析数据包
        /// </summary>
        public override bool PacketInitialize()
        {
            // ParamCount and ParamValue are not read back from received data.
            CommandIdentity = BitConverterHL.ToByte(_Data, 0, false);

            return true;
        }

        /// <summary>
        /// 组包
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> myList = new List<byte>();
            try
            {
                //强制进入退出删除锁定状态命令的这个命令没有数据段，因此添加判断
                if (CommandIdentity == 0x01)
                {
                    myList.Add(CommandIdentity);
                }
                else
                {
                    myList.Add(CommandIdentity);
                    myList.Add(ParamCount);
                    myList.AddRange(BitConverterHL.GetBytes(ParamValue, false));
                }
            }
            catch
            {
                // ignored
            }
            // If a step throws, the bytes added before it are still returned, e.g. the identity
            // byte alone.
            return myList.ToArray();
        }
    }
}
