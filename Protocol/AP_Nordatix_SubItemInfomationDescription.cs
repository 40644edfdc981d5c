/*
 * Reads and writes one sub-item record of a print-data upload. The record is six text fields
 * (name, result, unit, lower limit, upper limit, TC value), each a one-byte length followed by
 * that many GBK bytes. PacketInitialize walks _Data with a running offset, fills each length and
 * string, then cuts _Data down to the bytes it consumed. Serialize emits the same fields in the
 * same order using the stored length bytes. The two limit strings are also exposed as doubles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol
{
    public class AP_Nordatix_SubItemInfomationDescription : AbstractPacket
    {
        /// <summary>
        /// Neither PacketInitialize nor Serialize reads or writes this field.
        /// </summary>
        public int ID;
        public byte SubItemNameLength;
        public string SubItemName = string.Empty;
        public byte TestResultLength;
        public string TestResult = string.Empty;
        public byte UnitLength;
        public string Unit = string.Empty;
        public byte ReferenceRangeUpperLimitLength;
        public string ReferenceRangeUpperLimitString;
        /// <summary>
        /// double.TryParse sets val to 0 on null or non-numeric text, so such input yields 0, not
        /// NaN. Parsing uses the current culture.
        /// </summary>
        public double ReferenceRangeUpperLimit
        {
            get
            {
                double val = double.NaN;
                try
                {
                    double.TryParse(ReferenceRangeUpperLimitString, out val);
                }
                catch
                {
                }
                return val;
            }
        }
        public byte ReferenceRangeLowerLimitLength;
        public string ReferenceRangeLowerLimitString;
        public double ReferenceRangeLowerLimit
        {
            get
            {
                double val = double.NaN;
                try
                {
                    double.TryParse(ReferenceRangeLowerLimitString, out val);
                }
                catch
                {
                }
                return val;
            }
        }
        public byte TCValueLength;
        public string TCValue = string.Empty;

        public AP_Nordatix_SubItemInfomationDescription(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "A4打印数据上传数据结构,子项目信息描述";
        }

        public AP_Nordatix_SubItemInfomationDescription(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "A4打印数据上传数据结构,子项目信息描述";
        }

        public override bool PacketInitialize()
        {
            // Each step reads a length byte, takes that many bytes as text, then advances past
            // both. Example: 03 'A' 'B' 'C' 01 '5' gives the name "ABC", leaves pos at 4, then
            // reads the result "5".
            int pos = 0;
            SubItemNameLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            SubItemName = BitConverterHL.GetString(_Data.Skip(pos).Take(SubItemNameLength).ToArray(), 0, false, "GBK");
            pos = pos + SubItemNameLength;

            TestResultLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            TestResult = BitConverterHL.GetString(_Data.Skip(pos).Take(TestResultLength).ToArray(), 0, false, "GBK");
            pos = pos + TestResultLength;

            UnitLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            Unit = BitConverterHL.GetString(_Data.Skip(pos).Take(UnitLength).ToArray(), 0, false, "GBK");
            pos = pos + UnitLength;

            // On the wire the lower limit comes before the upper, unlike the field declarations.
            ReferenceRangeLowerLimitLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            ReferenceRangeLowerLimitString = BitConverterHL.GetString(_Data.Skip(pos).Take(ReferenceRangeLowerLimitLength).ToArray(), 0, false, "GBK");
            pos = pos + ReferenceRangeLowerLimitLength;

            ReferenceRangeUpperLimitLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            ReferenceRangeUpperLimitString = BitConverterHL.GetString(_Data.Skip(pos).Take(ReferenceRangeUpperLimitLength).ToArray(), 0, false, "GBK");
            pos = pos + ReferenceRangeUpperLimitLength;

            TCValueLength = BitConverterHL.ToByte(_Data, pos, false);
            pos = pos + sizeof(byte);
            TCValue = BitConverterHL.GetString(_Data.Skip(pos).Take(TCValueLength).ToArray(), 0, false, "GBK");
            pos = pos + TCValueLength;

            // Total bytes consumed. Six empty fields give 6.
            _Length = pos;
            // Drops any bytes after this record, so _Data holds exactly one sub-item.
            _Data = _Data.Skip(0).Take(_Length).ToArray();
            return true;
        }

        /// <summary>
        /// Length bytes are written as stored, not recomputed from the strings. Whoever changes a
        /// string must update its length to keep the record readable.
        /// </summary>
        public override byte[] Serialize()
        {
            List<byte> Resultbytes = new List<byte>();
            // Any exception stops serialization and returns the bytes gathered so far.
            try
            {
                Resultbytes.Add(SubItemNameLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(SubItemName, false));

                Resultbytes.Add(TestResultLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(TestResult, false));

                Resultbytes.Add(UnitLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(Unit, false));

                Resultbytes.Add(ReferenceRangeLowerLimitLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(ReferenceRangeLowerLimitString, false));

                Resultbytes.Add(ReferenceRangeUpperLimitLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(ReferenceRangeUpperLimitString, false));

                Resultbytes.Add(TCValueLength);
                Resultbytes.AddRange(BitConverterHL.GetBytes(TCValue, false));
            }
            catch
            {
            }
            return Resultbytes.ToArray();
        }
    }
}
