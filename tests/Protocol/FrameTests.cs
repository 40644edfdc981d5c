using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.ApplicationProtocol;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.Protocol.NetworkProtocol;
using Xunit;
using static BELTEDEX.Tests.ProtocolTestData;

namespace BELTEDEX.Tests
{
    /// <summary>Command frames, reply decoding and escaping (issue 4, jobs 1 and 2).</summary>
    public class FrameTests
    {
        [Fact]
        public void EncodersBuildCommandFrames()
        {
            AP_Nordatix_EncoderFactory factory = new AP_Nordatix_EncoderFactory();

            // the search broadcast and its acknowledgement (FmInstrumentSearch)
            Assert.Equal(Escape(Frame(0x10, 0x00)), factory.CreateEncoder(EnumFunctionProtocolType.搜索仪器).Encode(0));
            Assert.Equal(Escape(Frame(0x10, 0x01)), factory.CreateEncoder(EnumFunctionProtocolType.搜索仪器).Encode(1));
            // the link test of SerialPortAutoSelector
            Assert.Equal(Escape(Frame(0x01, 0x00)), factory.EncodeCommand(EnumFunctionProtocolType.荧光测试));
            AP_Nordatix_EncoderForCommand01 e01 = (AP_Nordatix_EncoderForCommand01)factory.CreateEncoder(EnumFunctionProtocolType.荧光测试);
            Assert.Equal(Escape(Frame(0x01, 0x01)), e01.Encode(EnumFLUORESCENCETestCommandType.开始测试));
            AP_Nordatix_EncoderForCommand08 e08 = (AP_Nordatix_EncoderForCommand08)factory.CreateEncoder(EnumFunctionProtocolType.读取ID卡数据);
            // The two arguments go out as two 16-bit fields, high byte first: 0x0100 gives 01 00
            // and 200 gives 00 C8.
            Assert.Equal(Escape(Frame(0x08, 0x01, 0x00, 0x00, 0xC8)), e08.Encode(0x0100, 200));
            AP_Nordatix_EncoderForCommand0F e0F = (AP_Nordatix_EncoderForCommand0F)factory.CreateEncoder(EnumFunctionProtocolType.写入ID卡);
            // Address 0x0010 and count 1 come out as 00 00 10 00 01 ahead of the data; 7E is not
            // one of the escaped bytes, so it passes unchanged.
            Assert.Equal(Escape(Frame(0x0F, 0x00, 0x00, 0x10, 0x00, 0x01, 0x7E)), e0F.Encode(0x0010, 1, new List<byte> { 0x7E }));
            AP_Nordatix_EncoderForCommand0E e0E = (AP_Nordatix_EncoderForCommand0E)factory.CreateEncoder(EnumFunctionProtocolType.下发结果说明);
            // GBK takes two bytes per character here. The name's length is one byte (2 for 钙) and
            // the text's length is two bytes (00 04 for 正常).
            Assert.Equal(Escape(Frame(0x0E, Concat(new byte[] { 2 }, Gbk("钙"), new byte[] { 0x00, 0x04 }, Gbk("正常")))), e0E.Encode("钙", "正常"));
            AP_Nordatix_EncoderForCommand0A e0A = new AP_Nordatix_EncoderForCommand0A();
            // Print data is the type byte 01, a two-byte length and the bytes. The status query
            // below carries only its type byte 00.
            Assert.Equal(Escape(Frame(0x0A, 0x01, 0x00, 0x01, 0x41)), e0A.Encode(EnumPrintCommandType.打印数据, 1, new List<byte> { 0x41 }));
            Assert.Equal(Escape(Frame(0x0A, 0x00)), e0A.Encode(EnumPrintCommandType.查询打印机状态, 0, new List<byte>()));
            // commands without their own encoder go through MAP_CDU_CommandFactory
            Assert.Equal(Escape(Frame(0x09, 0x00)), factory.Encode(EnumFunctionProtocolType.检测ID卡));
            // Without an encoder of its own, print data goes out with an empty payload: type 01,
            // then length 00 00.
            Assert.Equal(Escape(Frame(0x0A, 0x01, 0x00, 0x00)), factory.Encode(EnumFunctionProtocolType.数据打印));
        }

        [Fact]
        public void DecoderFactoryDecodesRepliesAndRaisesEvents()
        {
            AP_Nordatix_DecoderFactory factory = new AP_Nordatix_DecoderFactory();
            List<string> updates = new List<string>();
            AP_Nordatix_DecoderForCommand01 test = null;
            AP_Nordatix_DecoderForCommand08 card = null;
            List<AP_Nordatix_DecoderForCommand10> search = new List<AP_Nordatix_DecoderForCommand10>();
            // Event texts arrive with surrounding whitespace, so they are trimmed before the
            // asserts compare them.
            factory._OnUpDateParams += (v, text) => updates.Add(text.Trim());
            factory._OnGetFLUORESCENCETestPacket += d => test = d;
            factory._OnGetIDCardContent += d => card = d;
            factory._OnGetFInstrumentSearchPacket += d => search.Add(d);

            // Reply 01 is window count 2, then one 4-byte value per window, high byte first: 00 00
            // 01 00 is 256 and 00 00 00 07 is 7.
            List<float> values = factory.Decode(Escape(Frame(0x01, 0x02, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, 0x07)));
            Assert.Equal(new List<float> { 256, 7 }, values);
            Assert.Equal(2, test.NumberOfWindows);

            // In reply 08, 01 means a card is present and 00 07 is the byte count. The content
            // starts with the barcode's length byte.
            factory.Decode(Escape(Frame(0x08, Concat(new byte[] { 0x01, 0x00, 0x07, 0x00, 0x05 }, Gbk("AB123")))));
            Assert.Equal(EnumReadIDCardResultType.ID卡存在, card.EnumReadIDCardResultType);
            Assert.Equal(7, card.ActualLengthOfBytesRead);
            Assert.Equal("AB123", card.IDCardContent.BarCode);

            factory.Decode(Escape(Frame(0x10, Concat(new byte[] { 0x05 }, Gbk("SN001")))));
            // The bare 01 acknowledgement raises a second search event, which reads as a
            // successful connection.
            factory.Decode(Escape(Frame(0x10, 0x01)));
            Assert.Equal(EnumInstrumentSearchCommandResultType.搜索仪器, search[0].EnumInstrumentSearchCommandResultType);
            Assert.Equal("SN001", search[0].InstrumentNumberString);
            Assert.Equal("连接成功", search[1].ToString());

            factory.Decode(Escape(Frame(0x09, 0x01)));
            factory.Decode(Escape(Frame(0x0A, 0x01)));
            factory.Decode(Escape(Frame(0x0F, 0x00)));
            // The version digits come back dotted with a V prefix. The texts collect in decode
            // order.
            factory.Decode(Escape(Frame(0x03, Gbk("123"))));
            Assert.Equal(new[] { "ID卡存在", "打印成功", "ID卡数据写入失败", "V1.2.3" }, updates);
        }

        [Fact]
        public void BarcodeReplyHoldsOnlyTheBarcode()
        {
            AP_Nordatix_DecoderFactory factory = new AP_Nordatix_DecoderFactory();
            string text = null;
            factory._OnUpDateParams += (values, t) => text = t.Trim();
            // The leading status byte does not show in the text, only the barcode.
            factory.Decode(Escape(Frame(0x06, Concat(new byte[] { 0x01 }, Gbk("6901234567892")))));
            Assert.Equal("读到条码6901234567892", text);
        }

        [Fact]
        public void EscapedBytesSurviveTheRoundTrip()
        {
            // The first and last bytes are the markers and stay as they are; only the inner 55, AA
            // and 1B are escaped.
            byte[] raw = { 0x55, 0x01, 0x55, 0xAA, 0x1B, 0x02, 0xAA };
            byte[] sent = AP_Nordatix_TransferredMeaning.TransferredForSend(raw);
            Assert.Equal(new byte[] { 0x55, 0x01, 0x1B, 0xE7, 0x1B, 0xE8, 0x1B, 0x00, 0x02, 0xAA }, sent);
            Assert.Equal(raw, AP_Nordatix_TransferredMeaning.TransferredForReceive(sent));

            // a command whose fields hold the three bytes, parsed back from the escaped frame
            byte[] frame = new AP_Nordatix_EncoderForCommand08().Encode(0x55AA, 0x1B00);
            // The packet is built from the unescaped frame, so escaping is undone first.
            AP_Nordatix packet = new AP_Nordatix(AP_Nordatix_TransferredMeaning.TransferredForReceive(frame));
            Assert.Equal(new byte[] { 0x55, 0xAA, 0x1B, 0x00 }, packet.AP_PDU.NP_PDU.MAP_CDU.Data);
            // The checksum covers the unescaped bytes, so it still holds after the round trip.
            Assert.True(packet.PacketVerifyCode());

            // a reply holding them, through the decoder factory
            List<float> values = new AP_Nordatix_DecoderFactory().Decode(Escape(Frame(0x01, 0x01, 0x55, 0xAA, 0x1B, 0x00)));
            // 55 AA 1B 00 is read high byte first. Its set bits span 23 bits, so the float holds
            // it exactly.
            Assert.Equal(new List<float> { 0x55AA1B00 }, values);
        }

        [Fact]
        public void ReceivedFrameReadsLengthAndChecksumAsSent()
        {
            byte[] frame = Frame(0x08, 0x00, 0x01, 0x00, 0x02);
            AP_Nordatix packet = new AP_Nordatix(frame);
            // Frame(0x08, four bytes) is 13 bytes long and its length field says 11, which is the
            // frame minus the two markers.
            Assert.Equal(frame.Length - 2, packet.FrameDataLength);
            // The checksum is the two bytes before the end marker, high byte first.
            Assert.Equal((frame[frame.Length - 3] << 8) | frame[frame.Length - 2], packet.CheckingUnit);
            Assert.Equal(0x08, packet.FunctionProtocolType);
            // and the encoder writes the same frame
            Assert.Equal(Escape(frame), new AP_Nordatix_EncoderForCommand08().Encode(1, 2));
        }

        [Fact]
        public void OnlyFramesWithTheirMarkersAndChecksumVerify()
        {
            byte[] frame = Frame(0x10, 0x01);
            Assert.True(new AP_Nordatix(frame).IsVerifyPass);
            // Changing the start marker, the low checksum byte or the end marker must each fail
            // verification.
            foreach (int i in new[] { 0, frame.Length - 2, frame.Length - 1 })
            {
                byte[] bad = (byte[])frame.Clone();
                bad[i] ^= 0x01;
                Assert.False(new AP_Nordatix(bad).IsVerifyPass);
            }
        }

        [Fact]
        public void ThreeByteReaderReadsThreeBytes()
        {
            // The three bytes are read low byte first. Any fourth byte is ignored, and an array
            // that ends right after the three is accepted.
            Assert.Equal(0x030201u, BitConverterHL.ToUInt32From3Bytes(new byte[] { 1, 2, 3, 9 }, 0));
            Assert.Equal(0x030201u, BitConverterHL.ToUInt32From3Bytes(new byte[] { 1, 2, 3 }, 0));
        }

        [Fact]
        public void PacketWithoutItsUnitGivesNoFrame()
        {
            // With only a bare NP_A under it, the packet serialises to null.
            Assert.Null(new AP_Nordatix() { AP_PDU = new NP_A() }.Serialize());
        }

        [Fact]
        public void ShortSearchReplyKeepsNoEarlierNumber()
        {
            AP_Nordatix_DecoderForCommand10 decoder = new AP_Nordatix_DecoderForCommand10();
            decoder.Decode(Concat(new byte[] { 5 }, Gbk("SN001")));
            // The second reply promises 5 bytes but holds 2, and the number from the first reply
            // must not survive it.
            decoder.Decode(Concat(new byte[] { 5 }, Gbk("SN")));
            Assert.Null(decoder.ToString());
        }

        [Fact]
        public void LisRecordIsSerialisedAsTheUploadText()
        {
            byte[] upload = Encoding.UTF8.GetBytes("FF&AB123456000000017&12.5&2024-03-09 14:30:05&犬瘟热抗原&CDV Ag&旺财&3&1&1&EE&");
            // With TYPE set, serialising gives back exactly the bytes the record was built from.
            Assert.Equal(upload, new AP_SingleChannelUploadLISProtocol(upload) { TYPE = "1" }.Serialize());
            Assert.Equal(upload, new AP_SingleChannelUploadLISResult(upload) { TYPE = "1" }.Serialize());
        }

        [Fact]
        public void LisParseKeepsTheWholeTextAndRecordsAfterABadTime()
        {
            // The records run on with no separator between EE and the next FF.
            string upload = "FF&AB1&1.5&2024-03-09-14:30:05&kit&CDV Ag&Wangcai&3&1&1&EE"
                          + "FF&AB2&0.8&2024-03-09 14:41:00&kit&CPV Ag&Mimi&2&0&1&EE";
            AP_SingleChannelUploadLISProtocol lis = new AP_SingleChannelUploadLISProtocol(Encoding.UTF8.GetBytes(upload));
            Assert.Equal(upload, lis.ToString());
            Assert.Equal(new[] { "CDV Ag", "CPV Ag" }, lis.AP_SingleChannelUploadLISResults.Select(r => r.ITEMNAME));
            // The dash between date and time makes the first time unreadable. TIME stays at
            // MinValue, yet this record and the next one are kept.
            Assert.Equal(DateTime.MinValue, lis.AP_SingleChannelUploadLISResults[0].TIME);
            // A record text without the FF start and most of its fields does not initialise.
            Assert.False(new AP_SingleChannelUploadLISResult(Encoding.UTF8.GetBytes("AB1&1.5&EE")).PacketInitialize());
        }
    }
}
