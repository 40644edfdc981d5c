/*
 * Parses and rebuilds the A4 print upload record. It is a sequence of fields read with a moving
 * offset. Strings are preceded by one-byte lengths and decoded as GBK, followed by a counted list
 * of sub-item results, the sample type, a six-byte date, pet and owner details, and a counted list
 * of four-byte curve values. Serialize writes the same fields in the same order. The display
 * properties turn raw bytes into enum descriptions and age text, and the curve is exposed as
 * OxyPlot points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Common;
using BELTEDEX.Protocol.NetworkProtocol;
using OxyPlot;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// A4打印数据上传数据结构
    /// </summary>
    public class AP_Nordatix_A4PrintDataStruct : AbstractPacket
    {
        /// <summary>
        /// Each length byte gives the byte count of the string that follows it. The byte is read
        /// from the data, not computed from the string.
        /// </summary>
        public byte SerialNemberLength;
        public string SerialNember = string.Empty;
        public byte SampleNemberLength;
        public string SampleNember = string.Empty;
        public byte BarcodeNemberLength;
        public string BarcodeNember = string.Empty;
        /// <summary>
        /// Number of sub-item records in SubItemInfomationDescriptionList. The records vary in
        /// size, so each one reports its own Length.
        /// </summary>
        public byte SubItemCountOfTestResult;
        public List<AP_Nordatix_SubItemInfomationDescription> SubItemInfomationDescriptionList = new List<AP_Nordatix_SubItemInfomationDescription>();
        public byte EnumSampleType;

        /// <summary>
        /// Inside this class the name DateTime refers to this field, not System.DateTime.
        /// </summary>
        public AP_Nordatix_DateTime DateTime;
        public byte PetNameLength;
        public string PetName = string.Empty;
        public byte PetSexType;
        /// <summary>
        /// Two bytes on the wire, counted in months.
        /// </summary>
        public UInt16 AgeByMonth;
        public byte AnimalClassType;
        public byte MasterNameLength;
        public string MasterName = string.Empty;
        /// <summary>
        /// One byte, so the curve holds at most 255 points.
        /// </summary>
        public byte NumberOfOriginalCurveData;
        public List<int> OriginalCurveData = new List<int>();
        public UInt16 ResultDataLength;
        public string ResultContent = string.Empty;

        /// <summary>
        /// 全部数据字符串
        /// </summary>
        public string WholeString = string.Empty;

        public AP_Nordatix_A4PrintDataStruct(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            this._Name = "A4打印数据上传数据结构";
        }
        public AP_Nordatix_A4PrintDataStruct(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            this._Name = "A4打印数据上传数据结构";
        }

        /// <summary>
        /// 荧光免疫定量分析仪的反应卡针对的样本类型枚举类型
        /// </summary>
        public EnumSampleType _EnumSampleType
        {
            // The raw byte is cast without a range check, so unknown values pass through as
            // undefined enum values.
            get { return (EnumSampleType)this.EnumSampleType; }
        }
        /// <summary>
        /// 荧光免疫定量分析仪的反应卡针对的样本类型枚举类型
        /// </summary>
        public string EnumSampleTypeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue(_EnumSampleType);
            }
        }

        /// <summary>
        /// 宠物性别类型：枚举类型
        /// </summary>
        public EnumPetSexType _EnumPetSexType
        {
            get { return (EnumPetSexType)this.PetSexType; }
        }
        /// <summary>
        /// 宠物性别类型：枚举类型
        /// </summary>
        public string EnumPetSexTypeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue(_EnumPetSexType);
            }
        }
        /// <summary>
        /// 年龄：单位岁的年龄 =年龄/12
        /// </summary>
        public double AgeByYear
        {
            get
            {
                // For example, 18 months gives 1.5.
                return this.AgeByMonth / 12.0;
            }
        }
        /// <summary>
        /// 年龄字符串
        /// </summary>
        public string AgeString
        {
            get
            {
                // For example, 14 months gives "1岁2月", 12 gives "1岁", and 5 gives "5月". For 0 the
                // months check runs last, so the result is "0岁".
                int years = this.AgeByMonth / 12;
                int months = this.AgeByMonth % 12;

                string ageString = years + "岁" + months + "月";
                if (years == 0) ageString = months + "月";
                if (months == 0) ageString = years + "岁";
                return ageString;
            }
        }
        /// <summary>
        /// 种类类型：枚举类型：犬猫兔鼠
        /// </summary>
        public EnumAnimalClassType _EnumAnimalClassType
        {
            get { return (EnumAnimalClassType)AnimalClassType; }
        }
        /// <summary>
        /// 种类类型：枚举类型：犬猫兔鼠
        /// </summary>
        public string AnimalClassTypeString
        {
            get
            {
                return EnumOperate.GetDescriptionFromEnumValue(_EnumAnimalClassType);
            }
        }

        protected List<DataPoint> _DataPoints;
        /// <summary>
        /// 原始数据点集合
        /// </summary>
        public List<DataPoint> DataPoints
        {
            get
            {
                // Built on first use and then cached. Changes to OriginalCurveData after that are
                // not reflected until _DataPoints is set back to null.
                if (_DataPoints == null) _DataPoints = GetDataPoints(this);
                return _DataPoints;
            }
        }

        /// <summary>
        /// 协议初始化 根据通信字节数据
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            try
            {
                // Decodes the entire buffer, binary fields included, as GBK text.
                WholeString = BitConverterHL.GetString(this._Data, 0, false, "GBK");
                // Cursor into _Data. Every read below advances it by the bytes consumed, so the
                // order of the reads must match the byte layout.
                Int32 offset = 0;

                this.SerialNemberLength = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                // Take stops at the end of the array, so a short buffer yields a shorter string
                // here instead of an exception.
                this.SerialNember = BitConverterHL.GetString(_Data.Skip(offset).Take(SerialNemberLength).ToArray(), 0, false, "GBK");
                offset += SerialNemberLength;

                this.SampleNemberLength = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;

                this.SampleNember = BitConverterHL.GetString(_Data.Skip(offset).Take(SampleNemberLength).ToArray(), 0, false, "GBK");
                offset += SampleNemberLength;

                this.BarcodeNemberLength = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                this.BarcodeNember = BitConverterHL.GetString(_Data.Skip(offset).Take(BarcodeNemberLength).ToArray(), 0, false, "GBK");
                offset += BarcodeNemberLength;

                this.SubItemCountOfTestResult = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                this.SubItemInfomationDescriptionList = new List<AP_Nordatix_SubItemInfomationDescription>();
                for (int i = 0; i < SubItemCountOfTestResult; i++)
                {
                    // Each sub-item is given the whole remaining buffer. The offset then moves by
                    // the Length the sub-item reports.
                    AP_Nordatix_SubItemInfomationDescription subItem = new AP_Nordatix_SubItemInfomationDescription(_Data.Skip(offset).ToArray(), NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                    // The ID is the item's position in the list, starting at 0.
                    subItem.ID = i;
                    this.SubItemInfomationDescriptionList.Add(subItem);
                    offset += subItem.Length;
                }
                // A failed read of the sample type is ignored, but the offset still advances past
                // its byte.
                try
                {
                    this.EnumSampleType = BitConverterHL.ToByte(_Data, offset, false);
                }
                catch
                {
                }
                offset += 1;
                // The date occupies a fixed six bytes.
                this.DateTime = new AP_Nordatix_DateTime(_Data.Skip(offset).Take(6).ToArray(), NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                offset += 6;

                this.PetNameLength = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                this.PetName = BitConverterHL.GetString(_Data.Skip(offset).Take(PetNameLength).ToArray(), 0, false, "GBK");
                offset += PetNameLength;

                this.PetSexType = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;

                this.AgeByMonth = BitConverterHL.ToUInt16(_Data.Skip(offset).Take(2).ToArray(), 0, true);
                offset += 2;

                this.AnimalClassType = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;

                this.MasterNameLength = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                this.MasterName = BitConverterHL.GetString(_Data.Skip(offset).Take(MasterNameLength).ToArray(), 0, false, "GBK");
                offset += MasterNameLength;

                this.NumberOfOriginalCurveData = BitConverterHL.ToByte(_Data, offset, false);
                offset += 1;
                this.OriginalCurveData = new List<int>();
                for (int i = 0; i < NumberOfOriginalCurveData; i++)
                {
                    // Each curve value takes four bytes. For example, a count of 3 consumes 12
                    // bytes.
                    Int32 item = BitConverterHL.ToInt32(_Data, offset, true);
                    this.OriginalCurveData.Add(item);
                    offset += 4;
                }

                // The points are rebuilt eagerly here, so DataPoints matches the freshly parsed
                // curve.
                _DataPoints = GetDataPoints(this);

                // _Length becomes the bytes actually consumed, and _Data is trimmed to them. Any
                // trailing bytes, such as a result block, are dropped.
                this._Length = offset;
                this._Data = _Data.Skip(0).Take(_Length).ToArray();

            }
            catch (Exception)
            {
                // Fields parsed before the failure keep their new values.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 序列化 将对象转换成字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> source = new List<byte>();
            try
            {
                source.Add(SerialNemberLength);
                // Length bytes are written from the stored fields. They must be kept in step with
                // the strings, or a reader will fall out of alignment.
                source.AddRange(BitConverterHL.GetBytes(SerialNember, false));

                source.Add(SampleNemberLength);
                source.AddRange(BitConverterHL.GetBytes(SampleNember, false));

                source.Add(BarcodeNemberLength);
                source.AddRange(BitConverterHL.GetBytes(BarcodeNember, false));

                source.Add(SubItemCountOfTestResult);
                // A null list or null items contribute no bytes, but the count byte above is still
                // written unchanged.
                if (this.SubItemInfomationDescriptionList != null)
                {
                    foreach (AP_Nordatix_SubItemInfomationDescription item in this.SubItemInfomationDescriptionList)
                    {
                        if (item != null) source.AddRange(item.Serialize());
                    }
                }
                source.Add(this.EnumSampleType);
                // A null DateTime omits its six bytes, which shifts every later field.
                if (DateTime != null) source.AddRange(DateTime.Serialize());
                source.Add(PetNameLength);
                source.AddRange(BitConverterHL.GetBytes(PetName, false));

                source.Add(PetSexType);

                source.AddRange(BitConverterHL.GetBytes(AgeByMonth, false));

                source.Add(AnimalClassType);

                source.Add(MasterNameLength);
                source.AddRange(BitConverterHL.GetBytes(MasterName, false));

                // The count goes out as the single byte PacketInitialize reads. ResultDataLength
                // and ResultContent are written after the curve though PacketInitialize stops
                // before them.
                source.Add(NumberOfOriginalCurveData);
                foreach (var item in this.OriginalCurveData)
                {
                    source.AddRange(BitConverterHL.GetBytes(item, false));
                }
                source.AddRange(BitConverterHL.GetBytes(ResultDataLength, false));
                source.AddRange(BitConverterHL.GetBytes(ResultContent, false));
            }
            catch
            {
            }
            // Any exception is swallowed, and the bytes gathered up to that point are returned.
            return source.ToArray();
        }

        /// <summary>
        /// 获取原始数据点集合
        /// </summary>
        private List<DataPoint> GetDataPoints(AP_Nordatix_A4PrintDataStruct printDataStruct)
        {
            // X is the sample index and Y the raw value. For example, a curve of [10, 20] gives
            // points (0,10) and (1,20).
            List<OxyPlot.DataPoint> list = new List<DataPoint>();

            if (printDataStruct != null && printDataStruct.OriginalCurveData != null)
            {
                for (int i = 0; i < printDataStruct.OriginalCurveData.Count; i++)
                {
                    list.Add(new DataPoint(i, printDataStruct.OriginalCurveData[i]));
                }
            }
            return list;
        }
    }
}
