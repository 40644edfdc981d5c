/*
 * Parses a calibration-curve record from _Data into a segment count, five segment objects, a
 * standard-point count and two 16-entry coefficient lists, and Serialize writes those parts back
 * in the same order. PacketInitialize walks a running StartIndex through the record and gives each
 * segment and coefficient an ID equal to its position. Serialize sorts each list by that ID before
 * writing. After parsing, the five segment fields and IDCard_Curve_SegmentationDatas hold the same
 * objects, but only the list is read when serializing.
 */
using BELTEDEX.Common;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// Calibration-curve record read from an ID card, laid out as 1 segment-count byte, five 3-byte
    /// segments, 1 point-count byte, then 16 concentration and 16 reaction values of 8 bytes each,
    /// 273 bytes in all.
    /// </summary>
    public class IDCard_CurveData : AbstractPacket
    {
        /// <summary>
        /// Not assigned by parsing and not written by Serialize.
        /// </summary>
        public int ID;
        //提取结果-分段数量
        public byte NumberOfSegmentations = 1;
        /// <summary>
        /// A plain cast, so a count byte with no matching enum member still yields that numeric
        /// value.
        /// </summary>
        public EnumNumberOfSegmentations _EnumNumberOfSegmentations { get { return (EnumNumberOfSegmentations)NumberOfSegmentations; } }
        public string NumberOfSegmentationsString { get { return EnumOperate.GetDescriptionFromEnumValue(_EnumNumberOfSegmentations); } }

        //提取结果-分段数据结构数据
        public IDCard_Curve_SegmentationData IDCard_Curve_SegmentationData1;
        public IDCard_Curve_SegmentationData IDCard_Curve_SegmentationData2;
        public IDCard_Curve_SegmentationData IDCard_Curve_SegmentationData3;
        public IDCard_Curve_SegmentationData IDCard_Curve_SegmentationData4;
        public IDCard_Curve_SegmentationData IDCard_Curve_SegmentationData5;
        /// <summary>
        /// Replacing one of the five fields after parsing does not change Serialize output unless
        /// the matching list entry is replaced too.
        /// </summary>
        public List<IDCard_Curve_SegmentationData> IDCard_Curve_SegmentationDatas = new List<IDCard_Curve_SegmentationData>();

        //曲线-标准点数量
        public byte NumberOfStandardPoints = 0x00;
        //曲线-浓度值数据
        public List<IDCard_Coefficient> IDCard_Curve_Concentrations = new List<IDCard_Coefficient>();
        //曲线-反应值
        public List<IDCard_Coefficient> IDCard_Curve_Reactions = new List<IDCard_Coefficient>();

        public IDCard_CurveData(NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "曲线数据";
        }

        /// <summary>
        /// Only _Name is set here; the bytes go to the base constructor.
        /// </summary>
        public IDCard_CurveData(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "曲线数据";
        }

        /// <summary>
        /// Returns false when parsing throws part way; fields parsed before the exception keep
        /// their new values and the rest keep their old ones.
        /// </summary>
        public override bool PacketInitialize()
        {
            try
            {
                int StartIndex = 0;
                //提取结果
                NumberOfSegmentations = BitConverterHL.ToByte(_Data, 0, false);
                StartIndex++;
                // Segments start at offsets 1, 4, 7, 10 and 13. Take returns fewer than 3 bytes,
                // rather than throwing, when _Data is short.
                IDCard_Curve_SegmentationData1 = new IDCard_Curve_SegmentationData(_Data.Skip(StartIndex).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                IDCard_Curve_SegmentationData2 = new IDCard_Curve_SegmentationData(_Data.Skip(StartIndex + 3).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                IDCard_Curve_SegmentationData3 = new IDCard_Curve_SegmentationData(_Data.Skip(StartIndex + 6).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                IDCard_Curve_SegmentationData4 = new IDCard_Curve_SegmentationData(_Data.Skip(StartIndex + 9).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                IDCard_Curve_SegmentationData5 = new IDCard_Curve_SegmentationData(_Data.Skip(StartIndex + 12).Take(3).ToArray(), NetworkProtocolType.AP_Nordatix);
                // StartIndex moves from 1 to 16.
                StartIndex += 3 * 5;
                // IDs 1 to 5 record the position of each segment in the record; the parsed
                // SegmentationID bytes are kept.
                IDCard_Curve_SegmentationData1.ID = 1;
                IDCard_Curve_SegmentationData2.ID = 2;
                IDCard_Curve_SegmentationData3.ID = 3;
                IDCard_Curve_SegmentationData4.ID = 4;
                IDCard_Curve_SegmentationData5.ID = 5;
                IDCard_Curve_SegmentationDatas = new List<IDCard_Curve_SegmentationData>();
                IDCard_Curve_SegmentationDatas.Add(IDCard_Curve_SegmentationData1);
                IDCard_Curve_SegmentationDatas.Add(IDCard_Curve_SegmentationData2);
                IDCard_Curve_SegmentationDatas.Add(IDCard_Curve_SegmentationData3);
                IDCard_Curve_SegmentationDatas.Add(IDCard_Curve_SegmentationData4);
                IDCard_Curve_SegmentationDatas.Add(IDCard_Curve_SegmentationData5);

                //标准点数量
                NumberOfStandardPoints = BitConverterHL.ToByte(_Data, StartIndex, false);
                StartIndex += 1;
                // 浓度值
                IDCard_Curve_Concentrations = new List<IDCard_Coefficient>();
                // Concentration i starts at 17 + 8i, so entry 2 starts at offset 33 and the last
                // entry ends at 144.
                for (int i = 0; i < 16; i++)
                {
                    IDCard_Coefficient iDCard_Coefficient = new IDCard_Coefficient(_Data.Skip(StartIndex).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);
                    iDCard_Coefficient.ID = i;
                    IDCard_Curve_Concentrations.Add(iDCard_Coefficient);
                    // 64 / 8 gives 8 bytes per coefficient.
                    StartIndex += (64 / 8);
                }
                //反应值
                IDCard_Curve_Reactions = new List<IDCard_Coefficient>();
                // Reaction i starts at 145 + 8i, covering offsets 145 to 272.
                for (int i = 0; i < 16; i++)
                {
                    IDCard_Coefficient iDCard_Coefficient = new IDCard_Coefficient(_Data.Skip(StartIndex).Take(8).ToArray(), NetworkProtocolType.AP_Nordatix);
                    iDCard_Coefficient.ID = i;
                    IDCard_Curve_Reactions.Add(iDCard_Coefficient);
                    StartIndex += (64 / 8);
                }
                // StartIndex is now 273, so the stored data is trimmed to that length and trailing
                // bytes are dropped.
                _Length = StartIndex;
                // When _Data holds fewer than 273 bytes, Take keeps all of it, so _Length can be
                // larger than the stored array.
                _Data = _Data.Skip(0).Take(_Length).ToArray();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exceptions are swallowed, so a failure part way returns only the bytes gathered so far
        /// rather than throwing.
        /// </summary>
        public override byte[] Serialize()
        {
            List<byte> btList = new List<byte>();
            try
            {
                btList.Add(NumberOfSegmentations);

                // Sorting by ID restores record order after parsing, where IDs run 1 to 5 for
                // segments and 0 to 15 for coefficients. Entries with equal IDs keep their list
                // order, since OrderBy is stable.
                foreach (var v in IDCard_Curve_SegmentationDatas.OrderBy(x => x.ID))
                {
                    if (v != null)
                        btList.AddRange(v.Serialize());
                }

                // Written after the segments and before the concentrations, matching the parse
                // order.
                btList.Add(NumberOfStandardPoints);
                foreach (var v in IDCard_Curve_Concentrations.OrderBy(x => x.ID))
                {
                    if (v != null)
                        btList.AddRange(v.Serialize());
                }

                foreach (var v in IDCard_Curve_Reactions.OrderBy(x => x.ID))
                {
                    if (v != null)
                        btList.AddRange(v.Serialize());
                }
            }
            catch (Exception)
            {

            }
            return btList.ToArray();
        }
    }
}
