/*
 * Decodes and encodes a three-byte date of year, month and day, where the year byte is an offset
 * added to 1970.
 */
using System;
using System.Collections.Generic;
using DO = BELTEDEX.Model;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using System.Linq;
using BELTEDEX.Common;


namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 日期
    /// </summary>
    public class IDCard_Date : AbstractPacket
    {
        public DateTime DateTime;
        public byte Year;
        public byte Month;
        public byte Day;

        public IDCard_Date(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "日期";
        }

        public IDCard_Date(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "日期";
        }

        public override bool PacketInitialize()
        {
            try
            {
                Year = BitConverterHL.ToByte(_Data, 0, false);
                Month = BitConverterHL.ToByte(_Data, 1, false);
                Day = BitConverterHL.ToByte(_Data, 2, false);
                // An out-of-range month or day makes the DateTime constructor throw. The catch
                // swallows that and the method still returns true, with DateTime left at its
                // previous value while the three byte fields keep what was read.
                DateTime = new DateTime(Year + 1970, Month, Day);
            }
            catch (Exception)
            {

            }
            return true;
        }

        public override byte[] Serialize()
        {
            List<byte> result = new List<byte>();
            try
            {
                // Serialize writes the three stored bytes back in the order they were read. It
                // does not recompute them from DateTime, so changes made only to DateTime are not
                // sent.
                result.Add(Year);
                result.Add(Month);
                result.Add(Day);
            }
            catch
            {

            }
            return result.ToArray();
        }
    }
}
