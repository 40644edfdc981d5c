/*
 * Decodes and encodes a six-byte date and time: year, month, day, hour, minute and second, one
 * byte each in that order. PacketInitialize fills the byte fields and then builds DateTime from
 * them. Serialize writes the byte fields back and never reads DateTime, so a caller that sets only
 * DateTime gets whatever the byte fields already hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;
using BELTEDEX.Protocol;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 【7.5-AP 层海卫特应用层协议 】
    /// </summary>
    public class AP_Nordatix_DateTime : AbstractPacket
    {
        #region 构造函数
        public AP_Nordatix_DateTime(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "时间数据结构体";
        }
        public AP_Nordatix_DateTime(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "时间数据结构体";
        }
        #endregion

        /**********各部分数据成员**********/
        #region 时间数据成员
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime DateTime;

        public byte Year;

        public byte Month;

        public byte Day;

        public byte Hour;

        public byte Minute;

        public byte Second;

        #endregion



        /**************重载函数**************/
        #region 重载抽象函数
        /// <summary>
        /// 解析报文
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            try
            {
                int index = 0;

                //年
                Year = BitConverterHL.ToByte(_Data, index, false);
                index++;  
                //月
                Month = BitConverterHL.ToByte(_Data, index, false);
                index++;  
                //日
                Day = BitConverterHL.ToByte(_Data, index, false);
                index++;  
                //时
                Hour = BitConverterHL.ToByte(_Data, index, false);
                index++;  
                //分
                Minute = BitConverterHL.ToByte(_Data, index, false);
                index++;  
                //秒
                Second = BitConverterHL.ToByte(_Data, index, false);
                index++;

                // The year byte is an offset from 1970, e.g. 54 gives 2024, so only years 1970 to
                // 2225 fit. Invalid fields or short data leave DateTime unset, and the method
                // returns false.
                DateTime = new DateTime(Year+1970, Month, Day, Hour, Minute, Second);
            }
            catch(Exception)
            {
                // Byte fields read before the failure keep their values even though false is
                // returned.
                return false;
            }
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
                // The order mirrors PacketInitialize, so parsing this output restores the same six
                // bytes. No offset is applied here because Year already holds the value counted
                // from 1970.
                list.Add(Year);
                list.Add(Month);
                list.Add(Day);
                list.Add(Hour);
                list.Add(Minute);
                list.Add(Second);
            }
            catch
            {
            }
            return list.ToArray();
        }
        #endregion
        #endregion
    }
}
