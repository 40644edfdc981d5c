using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.ApplicationProtocol;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.Encode;
using Xunit;

namespace BELTEDEX.Tests
{
    /// <summary>A4 print data and the LIS single-channel upload (issue 4, job 4).</summary>
    public class PrintDataTests
    {
        static byte Len(string s)
        {
            // Length fields count GBK bytes, not characters: 犬瘟热抗原 is 10 bytes.
            return (byte)Encoding.GetEncoding("GBK").GetByteCount(s);
        }

        [Fact]
        public void A4PrintDataGoesThroughCommand0D()
        {
            // Each string field is set together with its length field. The ASCII ones use their
            // character count.
            AP_Nordatix_SubItemInfomationDescription item = new AP_Nordatix_SubItemInfomationDescription
            {
                SubItemNameLength = Len("犬瘟热抗原"), SubItemName = "犬瘟热抗原",
                TestResultLength = Len("阳性"), TestResult = "阳性",
                UnitLength = Len("ng/mL"), Unit = "ng/mL",
                ReferenceRangeLowerLimitLength = 3, ReferenceRangeLowerLimitString = "0.5",
                ReferenceRangeUpperLimitLength = 2, ReferenceRangeUpperLimitString = "10",
                TCValueLength = 4, TCValue = "1.25"
            };
            AP_Nordatix_A4PrintDataStruct print = new AP_Nordatix_A4PrintDataStruct
            {
                SerialNemberLength = 4, SerialNember = "0001",
                SampleNemberLength = 4, SampleNember = "S-12",
                BarcodeNemberLength = 5, BarcodeNember = "AB123",
                SubItemCountOfTestResult = 1,
                SubItemInfomationDescriptionList = new List<AP_Nordatix_SubItemInfomationDescription> { item },
                EnumSampleType = 1,
                DateTime = new AP_Nordatix_DateTime { Year = 54, Month = 3, Day = 9, Hour = 14, Minute = 30, Second = 5 },
                PetNameLength = Len("旺财"), PetName = "旺财",
                PetSexType = 1, AgeByMonth = 14, AnimalClassType = 1,
                MasterNameLength = Len("张三"), MasterName = "张三",
                NumberOfOriginalCurveData = 3, OriginalCurveData = new List<int> { 1000, -5, 70000 },
                ResultDataLength = 2, ResultContent = "OK"
            };

            AP_Nordatix_DecoderFactory factory = new AP_Nordatix_DecoderFactory();
            object got = null;
            factory._OnGetPrintDataPacket += p => got = p;
            // The escaped frame from the encoder goes straight into the decoder factory.
            factory.Decode(new AP_Nordatix_EncoderForCommand0D().Encode(print));

            AP_Nordatix_A4PrintDataStruct back = ((AP_Nordatix_DecoderForCommand0D)got).PrintDataStruct;
            Assert.Equal("0001", back.SerialNember);
            Assert.Equal("S-12", back.SampleNember);
            Assert.Equal("AB123", back.BarcodeNember);
            AP_Nordatix_SubItemInfomationDescription backItem = back.SubItemInfomationDescriptionList.Single();
            Assert.Equal("犬瘟热抗原", backItem.SubItemName);
            Assert.Equal("阳性", backItem.TestResult);
            // The limit strings come back as numbers, while TCValue stays text.
            Assert.Equal(0.5, backItem.ReferenceRangeLowerLimit);
            Assert.Equal(10, backItem.ReferenceRangeUpperLimit);
            Assert.Equal("1.25", backItem.TCValue);
            Assert.Equal("全血", back.EnumSampleTypeString);
            Assert.Equal(new DateTime(2024, 3, 9, 14, 30, 5), back.DateTime.DateTime);
            Assert.Equal("旺财", back.PetName);
            Assert.Equal("1岁2月", back.AgeString);
            Assert.Equal("猫", back.AnimalClassTypeString);
            Assert.Equal("张三", back.MasterName);
            Assert.Equal(new List<int> { 1000, -5, 70000 }, back.OriginalCurveData);
            Assert.Equal(70000, back.DataPoints[2].Y);
        }

        [Fact]
        public void DateWithMonthZeroIsNotDecoded()
        {
            AP_Nordatix_DateTime date = new AP_Nordatix_DateTime(new byte[] { 54, 0, 9, 14, 30, 5 });
            // Month 0 cannot form a date, so the packet does not initialise.
            Assert.False(date.PacketInitialize());
        }

        [Fact]
        public void LisUploadParsesAndSerialisesBack()
        {
            string upload = "FF&AB123456000000017&12.5&2024-03-09 14:30:05&CDV Ag kit&CDV Ag&Wangcai&3&1&1&EE"
                          + "FF&AB123456000000018&0.8&2024-03-09 14:41:00&CPV Ag kit&CPV Ag&Mimi&2&0&1&EE";
            AP_SingleChannelUploadLISProtocol_Decoder decoder = new AP_SingleChannelUploadLISProtocol_Decoder();
            object got = null;
            decoder._OnGetPrintDataPacket += p => got = p;
            decoder.Decode(Encoding.UTF8.GetBytes(upload));

            AP_SingleChannelUploadLISProtocol lis = (AP_SingleChannelUploadLISProtocol)got;
            // The event hands out the same object the decoder keeps as current.
            Assert.Same(decoder.CurrAP_SingleChannelUploadLISProtocol, lis);
            Assert.True(lis.IsVerifyPass);
            Assert.Equal(2, lis.AP_SingleChannelUploadLISResults.Count);
            Assert.Equal("CDV Ag", lis.AP_SingleChannelUploadLISResults[0].ITEMNAME);
            Assert.Equal("Wangcai", lis.AP_SingleChannelUploadLISResults[0].NAME);
            // the packet's own fields hold the last record
            Assert.Equal("000000018", lis.SerialNember);
            Assert.Equal("0.8", lis.RESULT);
            Assert.Equal(new DateTime(2024, 3, 9, 14, 41, 0), lis.TIME);

            // TYPE and LBE are set before serialising. The result is one record built from the
            // packet's own fields, which hold the last record.
            lis.TYPE = "1";
            lis.LBE = AP_SingleChannelUploadLISProtocol.EndIdentification;
            AP_SingleChannelUploadLISProtocol again = new AP_SingleChannelUploadLISProtocol(lis.Serialize());
            AP_SingleChannelUploadLISResult record = again.AP_SingleChannelUploadLISResults.Single();
            Assert.Equal("AB123456000000018", record.NO);
            Assert.Equal("CPV Ag kit", record.RPNAME);
            Assert.Equal("Mimi", record.NAME);
            Assert.Equal("0", record.GENDER);
            Assert.Equal(lis.TIME, record.TIME);
        }
    }
}
