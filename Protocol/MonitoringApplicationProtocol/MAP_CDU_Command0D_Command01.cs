/*
 * Defines two command-unit packets for the MAP layer. Command0D's serialized body is the
 * serialized A4 print data structure. Command01's serialized body is the single CommandIdentity
 * byte it inherits. In both classes, PacketInitialize reads nothing from the incoming data and
 * reports success, so a packet built from bytes exposes only what the base constructor extracts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    [Serializable]
    public class MAP_CDU_Command0D : MAP_CDU
    {
        /// <summary>
        /// The structure is created eagerly, so a new command already has a print body. Setting the
        /// field to null makes Serialize return an empty array.
        /// </summary>
        public AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct = new AP_Nordatix_A4PrintDataStruct(NetworkProtocolType.AP_Nordatix);

        #region 构造函数及方法
        public MAP_CDU_Command0D(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }
        public MAP_CDU_Command0D(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        #endregion
        #region 父类函数的重载
        public override bool PacketInitialize()
        {

            return true;
        }
        public override byte[] Serialize()
        {

            List<byte> tempdata = new List<byte>();

            try
            {
                if (AP_Nordatix_A4PrintDataStruct != null)
                    tempdata.AddRange(AP_Nordatix_A4PrintDataStruct.Serialize());
            }
            catch
            { }
            return tempdata.ToArray();
        }
        #endregion
    }
    [Serializable]
    public class MAP_CDU_Command01 : MAP_CDU
    {
        #region 构造函数及方法
        public MAP_CDU_Command01(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "MAP层的命令单元";
        }
        public MAP_CDU_Command01(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "MAP层的命令单元";
        }
        #endregion
        #region 父类函数的重载
        public override bool PacketInitialize()
        {

            return true;
        }
        public override byte[] Serialize()
        {

            List<byte> tempdata = new List<byte>();

            try
            {



                // The body is exactly one byte, whatever CommandIdentity the base class holds.
                tempdata.Add(CommandIdentity);
            }
            catch
            { }
            return tempdata.ToArray();
        }
        #endregion
    }
}
