/*
 * A MAP-layer command unit that carries a result. Serialize writes the sub-item name length byte,
 * the name, a two-byte result length and the result text, in that order. Unlike the 0F unit it
 * writes no CommandIdentity byte, and PacketInitialize parses nothing from received data.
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
    public class MAP_CDU_Command0E : MAP_CDU
    {
        #region 公有属性
        /// <summary>
        /// Serialize writes both length fields as set and does not compute them from SubItemName or
        /// ResultData, so each value stays whatever the caller assigned.
        /// </summary>
        public Byte SubItemNameLength;               //子项名称长度
        public string SubItemName = string.Empty;    //子项名称
        public UInt16 ResultDataLength = 0x00;       //结果基元数据长度
        public String ResultData = "";               //结果基元数据    ASCII编码   ResultDataLength决定读取长度
        #endregion
        /// <summary>
        /// 构造方法
        /// </summary>
        public MAP_CDU_Command0E(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="data">接收数据源</param>
        public MAP_CDU_Command0E(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        /// <summary>
        /// 分析数据包
        /// </summary>
        public override bool PacketInitialize()
        {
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
                //子项名称长度
                myList.Add(SubItemNameLength);
                //子项名称
                myList.AddRange(BitConverterHL.GetBytes(SubItemName, false));
                //结果基元数据长度
                myList.AddRange(BitConverterHL.GetBytes(ResultDataLength, false));
                //结果基元数据
                myList.AddRange(BitConverterHL.GetBytes(ResultData, false));
            }
            catch
            {
                // ignored
            }
            // If a step fails partway, the bytes written so far are returned rather than an error,
            // e.g. just the length byte and the name.
            return myList.ToArray();
        }
    }
}
