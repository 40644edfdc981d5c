/*
 * Decodes a six-byte date-time record into a DateTime and encodes it back. PacketInitialize reads
 * year, month, day, hour, minute and second as one byte each, in that order, and builds DateTime
 * with the year counted from 1970. Serialize writes the six byte fields back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 时间数据结构体
    /// </summary>
    public class AP_Nordatix_DateTime : AbstractPacket
    {
        /// <summary>
        /// 转换成的时间
        /// </summary>
        public DateTime DateTime;

        /// <summary>
        /// Years since 1970, so 0 is 1970 and the byte maximum 255 is 2225. The other five fields
        /// hold calendar values as they are.
        /// </summary>
        public  byte Year;

        public  byte Month;

        public  byte Day;

        public  byte Hour;

        public  byte Minute;

        public  byte Second;

        /// <summary>
        /// AP_Nordatix_DateTime
        /// </summary>
        /// <param name="np"></param>
        public AP_Nordatix_DateTime(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "时间数据结构体";

        }

        /// <summary>
        /// AP_Nordatix_DateTime
        /// </summary>
        /// <param name="data"></param>
        /// <param name="np"></param>
        public AP_Nordatix_DateTime(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "时间数据结构体";

        }
        /// <summary>
        /// PacketInitialize
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            try
            {
                // Each field takes one byte, so index runs from 0 to 5 and a record needs six
                // bytes. This order must match Serialize.
                int index = 0;
                this.Year = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                this.Month = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                this.Day = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                this.Hour = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                this.Minute = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                this.Second = BitConverterHL.ToByte(this._Data, index, false);
                index++;
                // Example: bytes 55,3,9,14,30,0 give 2025-03-09 14:30:00. An out-of-range month or
                // day throws, DateTime keeps its prior value, and the method returns false.
                this.DateTime = new DateTime((this.Year + 1970), this.Month, this.Day, this.Hour, this.Minute, this.Second);
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, so after a false return
                // the bytes and DateTime can disagree.
                return false;
            }

            // True only once all six bytes are read and form a valid date.
            return true;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            // Output comes from the byte fields only, so setting DateTime alone does not change
            // what is written.
            List<byte> result = new List<byte>();

            try
            {
                result.Add(this.Year);
                result.Add(this.Month);
                result.Add(this.Day);
                result.Add(this.Hour);
                result.Add(this.Minute);
                result.Add(this.Second);
            }
            catch
            {
            }
            return result.ToArray();
        }
    }

}
