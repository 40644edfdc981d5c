using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.Decode.IDCard;
using Xunit;
using static BELTEDEX.Tests.ProtocolTestData;

namespace BELTEDEX.Tests
{
    /// <summary>ID-card content (issue 4, job 3).</summary>
    public class IDCardTests
    {
        static byte[] Double(double d)
        {
            // Doubles are stored high byte first. BitConverter gives low byte first on
            // little-endian hosts, hence the reversal.
            return BitConverter.GetBytes(d).Reverse().ToArray();
        }

        /// <summary>
        /// A card laid out as IDCardContent reads it: fields up to offset 162, zeros up to 253,
        /// curve mode at 254, 8 curves of 273 bytes, the result count and 10 results of 5 bytes.
        /// </summary>
        static byte[] Card()
        {
            List<byte> c = new List<byte> { 5 };
            c.AddRange(Gbk("AB123"));
            c.AddRange(Gbk("LOT2024001"));
            c.Add(2);
            // These are six peak records of 4 bytes. The fourth has 20 + 3 = 23 as its third byte,
            // the EndPositionOfPeak asserted below.
            for (byte i = 0; i < 6; i++) c.AddRange(new byte[] { i, (byte)(10 + i), (byte)(20 + i), 1 });
            c.AddRange(new byte[] { 3, 1, 0 });
            foreach (double d in new[] { 1.5, -2.25, 3, 4, 5, 6, 7, 0.01, -0.02 }) c.AddRange(Double(d));
            c.AddRange(Gbk("犬瘟热抗原检测卡"));
            // 00 00 03 E8 is 1000 and 03 0D 40 is 200000, both high byte first.
            c.AddRange(new byte[] { 15, 10, 1, 1, 0x00, 0x00, 0x03, 0xE8, 0, 0x00, 0x03, 0x0D, 0x40, 12 });
            // Years count from 1970, so 55, 1, 15 is 2025-01-15, the end date asserted below.
            c.AddRange(new byte[] { 54, 1, 15, 55, 1, 15 });
            for (byte i = 1; i <= 10; i++) c.Add(i);
            c.Add(0x21);
            // Zero fill makes the curve section start at offset 254, whatever the fields above add
            // up to.
            c.AddRange(new byte[254 - c.Count]);
            c.AddRange(new byte[] { 0x7E, 8 });
            // Each curve takes 1 + 6 + 9 + 1 + 16 × 8 × 2 = 273 bytes.
            for (int curve = 0; curve < 8; curve++)
            {
                c.Add(2);
                // These are two 3-byte segments with IDs 1 and 2, the second limited at 6. The 9
                // zero bytes below are three empty slots, so five entries are read.
                c.AddRange(new byte[] { 1, 0, 5, 2, 1, 6 });
                c.AddRange(new byte[9]);
                c.Add(3);
                // Each curve has 16 concentrations, three of them set. Curve 8 gives 8 × 3 × 12.5
                // = 300 at index 2.
                for (int i = 0; i < 16; i++) c.AddRange(Double(i < 3 ? (curve + 1) * (i + 1) * 12.5 : 0));
                for (int i = 0; i < 16; i++) c.AddRange(Double(i < 3 ? 0.25 * i : 0));
            }
            c.Add(2);
            for (byte i = 0; i < 10; i++) c.AddRange(new byte[] { i, 0, 0, 1, (byte)(i * 2) });
            return c.ToArray();
        }

        static void AssertCard(IDCardContent card)
        {
            Assert.Equal("AB123", card.BarCode);
            Assert.Equal("LOT2024001", card.ProductBatchNumber);
            Assert.Equal(23, card.PeakPositionData4.EndPositionOfPeak);
            Assert.Equal(-2.25, card.IDCard_Coefficient2.Coefficient);
            Assert.Equal(-0.02, card.b.Coefficient);
            Assert.Equal("犬瘟热抗原检测卡", card.ReportTitle);
            Assert.Equal(1000, card.TlineDashData);
            Assert.Equal(200000, card.CLinePlusSampleBasevalue);
            Assert.Equal(new DateTime(2025, 1, 15), card.EndEffectiveDate.DateTime);
            Assert.Equal(10, (int)card.IDCard_SpeciesClasses[9].IDCard_SpeciesClassType);
            Assert.Equal(0x21, card.IDCard_ProductCode);
            Assert.Equal("点", card.IDCard_CurveModeString);
            Assert.Equal("对数处理", card.LOGARITHMICProcessString);
            IDCard_CurveData curve = card.IDCard_CurveDatas[7];
            Assert.Equal("2段", curve.NumberOfSegmentationsString);
            Assert.Equal(new byte[] { 1, 2, 0, 0, 0 }, curve.IDCard_Curve_SegmentationDatas.Select(s => s.SegmentationID));
            Assert.Equal(6, curve.IDCard_Curve_SegmentationData2.Limitation);
            Assert.Equal(300, curve.IDCard_Curve_Concentrations[2].Coefficient);
            Assert.Equal(0.5, curve.IDCard_Curve_Reactions[2].Coefficient);
            Assert.Equal(18, card.IDCard_ResultDatas[9].Data[4]);
        }

        [Fact]
        public void IDCardParsesAndSerialisesBack()
        {
            byte[] data = Card();
            IDCardContent card = new IDCardContent(data);
            AssertCard(card);
            // Serialising must return every byte, fill and empty slots included.
            Assert.Equal(data, card.Serialize());
        }

        [Fact]
        public void IDCardReportsShortBufferAndMissingLists()
        {
            Assert.False(new IDCardContent(Card().Take(200).ToArray()).PacketInitialize());
            Assert.False(new IDCard_CurveData(new byte[10]).PacketInitialize());
            Assert.Null(new IDCardContent().Serialize());
        }

        [Fact]
        public void IDCardHexFileIsListedAndDecoded()
        {
            string dir = Path.Combine(Path.GetTempPath(), "beltedex-hex-" + Guid.NewGuid().ToString("N"));
            string saved = IDCardHexDataService.BasePathForIDCardData;
            try
            {
                IDCardHexDataService service = new IDCardHexDataService();
                // The path is set after the service is built, so it is read when saving and
                // listing.
                IDCardHexDataService.BasePathForIDCardData = dir + "/";
                DateTime time = new DateTime(2024, 3, 9, 14, 30, 5);
                Assert.True(service.SaveToHex(new IDCardContent(Card()), "C01", "CDV", time));
                Assert.True(service.SaveToHex(new IDCardContent(Card()), "C02", "CDV_Ag", time));

                Dictionary<string, IDCardHexData>.ValueCollection cards = service.GetIDCardHexData().Values;
                Assert.Equal("CDV_Ag", cards.Single(c => c.Code == "C02").Name);
                IDCardHexData entry = cards.Single(c => c.Code == "C01");
                Assert.Equal("C01", entry.Code);
                Assert.Equal("CDV", entry.Name);
                // The creation time comes back to the second.
                Assert.Equal(time, entry.CreateTime);

                IDCardContent decoded = null;
                ModalDialogs.Run(() => decoded = new IDCardContentDecoder().DecodeHEXFile(entry.FullPath));
                AssertCard(decoded);
            }
            finally
            {
                IDCardHexDataService.BasePathForIDCardData = saved;
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
