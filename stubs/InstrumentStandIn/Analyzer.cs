// Stand-in for: the state and answers of one analyzer device (荧光免疫定量分析仪); see Program.cs.
// Each reply payload is what the program's decoder for that command reads from MAP_CDU.Data
// (Protocol/Decode/AP_Nordatix_DecoderForCommandNN.cs, IDCardContent, AP_Nordatix_A4PrintDataStruct).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.Decode;

namespace BELTEDEX.Stubs.InstrumentStandIn
{
    /// <summary>
    /// 一台分析仪的状态：仪器编号、软件版本、插入的ID卡、测试和条码计数
    /// </summary>
    public class Analyzer
    {
        private static readonly Encoding Gbk = Encoding.GetEncoding(BitConverterHL.EncodingFormat);
        /// <summary>测试曲线点数（A4打印数据的点数是一个字节）</summary>
        public const int CurvePoints = 120;

        public readonly string InstrumentNumber;
        public readonly Version Version = Assembly.GetExecutingAssembly().GetName().Version;
        /// <summary>插入的ID卡：双T线卡（T1、T2、C）</summary>
        public readonly IDCardContent Card;
        /// <summary>卡上两个项目的名称、单位、参考范围</summary>
        private readonly string[][] items = { new[] { "C反应蛋白", "mg/L", "0", "10" }, new[] { "血清淀粉样蛋白A", "mg/L", "0", "20" } };
        private readonly Random random = new Random();
        private int testCount;
        private int scanCount;
        private string lastBarcode = string.Empty;

        public Analyzer(string instrumentNumber)
        {
            int length = Gbk.GetByteCount(instrumentNumber);
            // Search reply: a first byte 0x01 reads as 连接成功, so the number needs 2..255 bytes.
            if (length < 2 || length > 255) throw new ArgumentException("仪器编号须为2到255字节: " + instrumentNumber);
            InstrumentNumber = instrumentNumber;
            Card = BuildCard();
        }

        public string VersionText { get { return string.Format("{0}.{1}.{2}", Version.Major, Version.Minor, Version.Build); } }

        /// <summary>
        /// 按功能码生成应答数据；null 表示不应答
        /// </summary>
        public byte[] Reply(byte function, byte[] pdu)
        {
            switch ((EnumFunctionProtocolType)function)
            {
                case EnumFunctionProtocolType.搜索仪器:
                    // The search dialog acknowledges a number reply with the search command, argument 1.
                    if (pdu.Length > 0 && pdu[0] == (byte)EnumInstrumentSearchCommandResultType.连接成功)
                        return new byte[] { (byte)EnumInstrumentSearchCommandResultType.连接成功 };
                    return NumberPayload();
                case EnumFunctionProtocolType.仪器编号:
                    // The decoder factory has no case for 0x04; same form as the search reply.
                    return NumberPayload();
                case EnumFunctionProtocolType.荧光测试:
                    {
                        int[] curve = RunTest().OriginalCurveData.ToArray();
                        List<byte> data = new List<byte>() { 1 }; // 窗口数量
                        foreach (int value in curve) data.AddRange(BitConverterHL.GetBytes(value, false));
                        return data.ToArray();
                    }
                case EnumFunctionProtocolType.软件版本:
                    return Gbk.GetBytes(string.Concat(Version.Major, Version.Minor, Version.Build));
                case EnumFunctionProtocolType.条码扫描:
                    scanCount++;
                    lastBarcode = Card.BarCode + scanCount.ToString("D7");
                    return new byte[] { (byte)EnumBarCodescanningResultType.读到条码 }.Concat(Gbk.GetBytes(lastBarcode)).ToArray();
                case EnumFunctionProtocolType.读取ID卡数据:
                    return ReadCard(pdu);
                case EnumFunctionProtocolType.检测ID卡:
                    return new byte[] { (byte)EnumCheckExistenceOfIDCardResultType.ID卡存在 };
                case EnumFunctionProtocolType.A4打印数据上传:
                    return PrintData(RunTest());
                default:
                    // Other commands (打印, 写入ID卡, ...) get the success status byte their decoders read.
                    return new byte[] { 0x01 };
            }
        }

        /// <summary>仪器编号：长度 + GBK 字节（AP_Nordatix_DecoderForCommand10）</summary>
        private byte[] NumberPayload()
        {
            byte[] number = Gbk.GetBytes(InstrumentNumber);
            return new byte[] { (byte)number.Length }.Concat(number).ToArray();
        }

        #region ID卡
        /// <summary>
        /// 读取ID卡：结果、帧编号、实际字节数（低字节在前）、卡数据。命令带起始地址和长度（高字节在前），长度0读到卡尾。
        /// </summary>
        private byte[] ReadCard(byte[] pdu)
        {
            int start = pdu.Length >= 4 ? BitConverterHL.ToUInt16(pdu, 0, true) : 0;
            int length = pdu.Length >= 4 ? BitConverterHL.ToUInt16(pdu, 2, true) : 0;
            byte[] image = CardImage();
            byte[] part = image.Skip(start).Take(length == 0 ? image.Length : length).ToArray();
            List<byte> data = new List<byte>() { (byte)EnumReadIDCardResultType.ID卡存在, (byte)(length == 0 ? 0 : start / length) };
            data.AddRange(BitConverterHL.GetBytes((ushort)part.Length, true));
            data.AddRange(part);
            return data.ToArray();
        }

        private IDCardContent BuildCard()
        {
            IDCardContent card = new IDCardContent();
            card.BarCodeLength = 5;
            card.BarCode = "C2406";
            card.ProductBatchNumber = "2406150001";
            card.ReportTitle = "CRP+SAA Canine  ";
            card.PeakNumber = 3;
            byte[][] peaks = { new byte[] { 1, 20, 34, 1 }, new byte[] { 2, 42, 56, 1 }, new byte[] { 3, 80, 99, 1 } };
            card.IDCard_PeakPositionDatas = Enumerable.Range(0, 6).Select(i => new IDCard_PeakPositionData(i < peaks.Length ? peaks[i] : new byte[4]) { ID = i }).ToList();
            card.TemperatureCompensationStatus = 1;
            card.IDCard_Coefficient1 = Coefficient(0.02); card.IDCard_Coefficient2 = Coefficient(1.45); card.IDCard_Coefficient3 = Coefficient(38.5);
            card.IDCard_Coefficient4 = Coefficient(1.8); card.IDCard_Coefficient5 = Coefficient(0); card.IDCard_Coefficient6 = Coefficient(0);
            card.IDCard_Coefficient7 = Coefficient(0); card.a = Coefficient(1.0); card.b = Coefficient(-0.003);
            card.CountdownByMinutes = 10; card.TestTimeByMinutes = 10; card.TLineJudge = 1; card.TlineDashData = 500;
            card.CLineJudge = 1; card.CLinePlusSampleBasevalue = 20000; card.ProductLifeByMonth = 12;
            card.StartEffectiveDate = new IDCard_Date() { Year = 2024 - 1970, Month = 6, Day = 15 };
            card.EndEffectiveDate = new IDCard_Date() { Year = 2025 - 1970, Month = 6, Day = 14 };
            byte[] species = { 0, 1, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }; // 犬, 猫
            card.IDCard_SpeciesClasses = species.Select((s, i) => new IDCard_SpeciesClass() { ID = i, IDCard_SpeciesClassType = (EnumIDCard_SpeciesClassType)s }).ToList();
            card.IDCard_ProductCode = 0x21;
            card.IDCard_CurveCount = 2;
            // Standard points (concentration, T/C) of the two items; curves 2..7 are empty.
            double[][] concentrations = { new[] { 0, 5, 10, 25, 50, 100, 200.0 }, new[] { 0, 10, 20, 50, 100, 200, 400.0 } };
            double[][] reactions = { new[] { 0.01, 0.06, 0.12, 0.3, 0.55, 0.95, 1.5 }, new[] { 0.01, 0.05, 0.1, 0.24, 0.45, 0.8, 1.3 } };
            card.IDCard_CurveDatas = Enumerable.Range(0, 8).Select(i => Curve(i, i < 2 ? concentrations[i] : new double[0], i < 2 ? reactions[i] : new double[0])).ToList();
            card.ResultDataCount = 2;
            card.IDCard_ResultDatas = Enumerable.Range(0, 10).Select(i => new IDCard_ResultData(i < 2 ? new byte[] { (byte)(i + 1), 0, 10, 0, 20 } : new byte[5]) { ID = i }).ToList();
            return card;
        }

        private static IDCard_Coefficient Coefficient(double value, int id = 0)
        {
            return new IDCard_Coefficient(new byte[8]) { Coefficient = value, ID = id };
        }

        private static IDCard_CurveData Curve(int id, double[] concentrations, double[] reactions)
        {
            IDCard_CurveData curve = new IDCard_CurveData() { ID = id, NumberOfSegmentations = 1, NumberOfStandardPoints = (byte)concentrations.Length };
            curve.IDCard_Curve_SegmentationDatas = Enumerable.Range(0, 5).Select(i => new IDCard_Curve_SegmentationData() { ID = i, SegmentationID = (byte)(i + 1) }).ToList();
            curve.IDCard_Curve_Concentrations = Enumerable.Range(0, 16).Select(i => Coefficient(i < concentrations.Length ? concentrations[i] : 0, i)).ToList();
            curve.IDCard_Curve_Reactions = Enumerable.Range(0, 16).Select(i => Coefficient(i < reactions.Length ? reactions[i] : 0, i)).ToList();
            return curve;
        }

        /// <summary>卡数据（IDCardContent.Serialize）</summary>
        public byte[] CardImage()
        {
            return Card.Serialize();
        }
        #endregion

        #region 测试
        /// <summary>
        /// 做一次测试：按卡上的峰位生成荧光曲线（基线 + T1、T2、C 三个峰 + 噪声），由T/C按卡上的标准曲线算浓度
        /// </summary>
        public AP_Nordatix_A4PrintDataStruct RunTest()
        {
            testCount++;
            double baseline = 800 + random.Next(200);
            double[] heights = { 2000 + random.Next(9000), 1500 + random.Next(7000), 16000 + random.Next(4000) };
            List<IDCard_PeakPositionData> peaks = Card.IDCard_PeakPositionDatas.Take(Card.PeakNumber).ToList();
            int[] curve = new int[CurvePoints];
            for (int x = 0; x < CurvePoints; x++)
            {
                double y = baseline + random.Next(-30, 31);
                for (int p = 0; p < peaks.Count; p++)
                {
                    double centre = (peaks[p].StartPositionOfPeak + peaks[p].EndPositionOfPeak) / 2.0;
                    double width = (peaks[p].EndPositionOfPeak - peaks[p].StartPositionOfPeak) / 5.0;
                    y += heights[p] * Math.Exp(-(x - centre) * (x - centre) / (2 * width * width));
                }
                curve[x] = (int)y;
            }
            Func<IDCard_PeakPositionData, double> area = p => curve.Skip(p.StartPositionOfPeak).Take(p.EndPositionOfPeak - p.StartPositionOfPeak + 1).Sum(v => v - baseline);
            double c = area(peaks[2]);

            DateTime now = DateTime.Now;
            int pet = testCount % 2;
            AP_Nordatix_A4PrintDataStruct print = new AP_Nordatix_A4PrintDataStruct();
            print.SerialNember = now.ToString("yyyyMMdd") + testCount.ToString("D4");
            print.SerialNemberLength = Length(print.SerialNember);
            print.SampleNember = testCount.ToString();
            print.SampleNemberLength = Length(print.SampleNember);
            print.BarcodeNember = lastBarcode;
            print.BarcodeNemberLength = Length(print.BarcodeNember);
            for (int i = 0; i < items.Length; i++)
            {
                double tc = area(peaks[i]) / c;
                IDCard_CurveData standard = Card.IDCard_CurveDatas[i];
                AP_Nordatix_SubItemInfomationDescription item = new AP_Nordatix_SubItemInfomationDescription()
                {
                    ID = i, SubItemName = items[i][0], TestResult = Concentration(standard, tc).ToString("0.00"), Unit = items[i][1],
                    ReferenceRangeLowerLimitString = items[i][2], ReferenceRangeUpperLimitString = items[i][3], TCValue = tc.ToString("0.000")
                };
                item.SubItemNameLength = Length(item.SubItemName);
                item.TestResultLength = Length(item.TestResult);
                item.UnitLength = Length(item.Unit);
                item.ReferenceRangeLowerLimitLength = Length(item.ReferenceRangeLowerLimitString);
                item.ReferenceRangeUpperLimitLength = Length(item.ReferenceRangeUpperLimitString);
                item.TCValueLength = Length(item.TCValue);
                print.SubItemInfomationDescriptionList.Add(item);
            }
            print.SubItemCountOfTestResult = (byte)print.SubItemInfomationDescriptionList.Count;
            print.EnumSampleType = (byte)EnumSampleType.全血;
            print.DateTime = new AP_Nordatix_DateTime() { Year = (byte)(now.Year - 1970), Month = (byte)now.Month, Day = (byte)now.Day, Hour = (byte)now.Hour, Minute = (byte)now.Minute, Second = (byte)now.Second };
            print.PetName = pet == 0 ? "豆豆" : "咪咪";
            print.PetNameLength = Length(print.PetName);
            print.PetSexType = (byte)pet;
            print.AgeByMonth = (ushort)(pet == 0 ? 26 : 14);
            print.AnimalClassType = (byte)(pet == 0 ? EnumAnimalClassType.犬 : EnumAnimalClassType.猫);
            print.MasterName = pet == 0 ? "张伟" : "李娜";
            print.MasterNameLength = Length(print.MasterName);
            print.OriginalCurveData = curve.ToList();
            print.NumberOfOriginalCurveData = (byte)curve.Length;
            return print;
        }

        /// <summary>浓度：在卡的标准点（T/C → 浓度）之间线性插值</summary>
        private static double Concentration(IDCard_CurveData standard, double tc)
        {
            double[] x = standard.IDCard_Curve_Reactions.Take(standard.NumberOfStandardPoints).Select(k => k.Coefficient).ToArray();
            double[] y = standard.IDCard_Curve_Concentrations.Take(standard.NumberOfStandardPoints).Select(k => k.Coefficient).ToArray();
            int i = 1;
            while (i < x.Length - 1 && tc > x[i]) i++;
            return Math.Max(0, y[i - 1] + (tc - x[i - 1]) * (y[i] - y[i - 1]) / (x[i] - x[i - 1]));
        }

        /// <summary>文本的GBK字节数（打印数据的长度字段按保存的值写出）</summary>
        private static byte Length(string text)
        {
            return (byte)Gbk.GetByteCount(text);
        }

        /// <summary>A4打印数据（AP_Nordatix_A4PrintDataStruct.Serialize）</summary>
        public static byte[] PrintData(AP_Nordatix_A4PrintDataStruct print)
        {
            return print.Serialize();
        }
        #endregion
    }
}
