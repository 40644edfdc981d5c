/*
 * Reads and writes the single-channel LIS text records. Each record starts with "FF" and ends with
 * "EE", uses '&' between fields, and is encoded as UTF-8. PacketInitialize cuts the buffer into
 * records and builds one result object per record. It also copies each well-formed record's fields
 * onto this instance, so the instance ends up holding the last one. Serialize writes this
 * instance's fields back in the same field order. Verification only checks that the packet is
 * longer than two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.ApplicationProtocol
{
    /// <summary>
    /// 单通道上传LIS协议
    /// </summary>
    public class AP_SingleChannelUploadLISProtocol : AbstractPacket
    {
        /// <summary>
        /// 编号长度
        /// </summary>
        public const byte SerialNemberLength = 9;
        /// <summary>
        /// 条码号长度
        /// </summary>
        public const byte BarcodeNemberLength = 8;

        /// <summary>
        /// Both markers are two characters long. The parser skips exactly two characters after the
        /// end marker.
        /// </summary>
        public const string StartIdentification = "FF";
        public const string EndIdentification = "EE";

        public const char SplitString = '&';

        public const char HandSplitString = '#';

        public const string EncodingFormat = "UTF-8";

        /// <summary>
        /// Defaults to the start marker, so a freshly built record serializes with the right
        /// leading field.
        /// </summary>
        public string LBH = StartIdentification;
        public string RPNAME ;
        public string ITEMNAME;
        public string NAME ;
        public string AGE ;
        public string GENDER  ;
        /// <summary>
        /// Written by Serialize as the field after GENDER, but never set by PacketInitialize.
        /// </summary>
        public string TYPE ;
        public string LBE = EndIdentification;

        /// <summary>
        /// Replaced with a new list on every PacketInitialize.
        /// </summary>
        public List<AP_SingleChannelUploadLISResult> AP_SingleChannelUploadLISResults;

        /// <summary>
        /// 样本编号
        /// </summary>
        public string SerialNember
        {
            get
            {
                string _SerialNember = string.Empty;
                try
                {
                    // NO holds an 8-character barcode followed by a 9-character serial, so it
                    // needs at least 17 characters. For example, "ABCDEFGH123456789" yields
                    // "123456789". A shorter NO yields an empty string.
                    if (!string.IsNullOrEmpty(NO) && NO.Length >= BarcodeNemberLength && NO.Length - BarcodeNemberLength >= SerialNemberLength)
                    {
                        _SerialNember = NO.Substring(BarcodeNemberLength, SerialNemberLength);
                    }
                }
                catch
                {
                }
                return _SerialNember;
            }
        }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string SampleNember
        {
            get
            {
                return SerialNember;
            }
        }
        /// <summary>
        /// 条码号
        /// </summary>
        public string BarcodeNember
        {
            get
            {
                string _BarcodeNember = string.Empty;
                try
                {
                }
                catch
                {
                }
                return _BarcodeNember;
            }
        }
        /// <summary>
        /// Defaults to eight spaces, the width of the barcode part with no serial.
        /// </summary>
        public string NO=string.Empty.PadLeft(BarcodeNemberLength,' ');
        public string RESULT = string.Empty;
        /// <summary>
        /// Defaults to the moment the object is created.
        /// </summary>
        public DateTime TIME = DateTime.Now;

        /// <summary>
        /// 全部数据字符串
        /// </summary>
        public string WholeString = string.Empty;

        /// <summary>
        /// 单条测试结果字符串
        /// </summary>
        public string OneTestResultString = string.Empty; 


        public AP_SingleChannelUploadLISProtocol(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(np)
        {
            this._Name = "单通道上传LIS协议";
        }
        public AP_SingleChannelUploadLISProtocol(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(data, np)
        {
            this._Name = "单通道上传LIS协议";
        }

        /// <summary>
        /// 协议初始化 根据通信字节数据
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            // The whole buffer is decoded as UTF-8 before any splitting.
            WholeString = BitConverterHL.GetString(this._Data, 0, false, EncodingFormat);
            string restString = WholeString;

            List<string> oneStringList = new List<string>();

            // Markers are found by plain substring search, so field text containing "EE" ends a
            // record early.
            while (restString.IndexOf(EndIdentification) != -1)
            {
                int firstIdentificationIndex = restString.IndexOf(StartIdentification);
                int secondIdentificationIndex = restString.IndexOf(EndIdentification);

                if (firstIdentificationIndex != -1 && secondIdentificationIndex != -1 && secondIdentificationIndex > firstIdentificationIndex)
                {
                    // The cut runs from "FF" up to, but not including, "EE". For example,
                    // "FF&N&R&...&EE&" keeps "FF&N&R&...&", so splitting it leaves an empty last
                    // element.
                    string oneString = restString.Substring(firstIdentificationIndex, secondIdentificationIndex - firstIdentificationIndex);
                    oneStringList.Add(oneString);
                    // After the loop this holds the last record found.
                    OneTestResultString = oneString;
                }
                // The remainder is cut two characters past "EE". When nothing follows the end
                // marker the loop stops. This also happens when no record was taken because "FF"
                // was missing or came after "EE".
                if (restString.Length - secondIdentificationIndex - 2 > 0)
                {
                    restString = restString.Substring(secondIdentificationIndex + 2, restString.Length - secondIdentificationIndex - 2);
                }
                else
                {
                    break;
                }
            }

            this.AP_SingleChannelUploadLISResults = new List<AP_SingleChannelUploadLISResult>();
            AP_SingleChannelUploadLISResult aLISResult;
            foreach (string item in oneStringList)
            {
                aLISResult = new AP_SingleChannelUploadLISResult(NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol);
                string[] oneStringArray = item.Split(SplitString);

                // A record needs at least nine fields and a leading "FF". A record that fails this
                // check still adds an empty result object below.
                if (oneStringArray.Count() >= 9 && oneStringArray[0] == StartIdentification)
                {
                    int index = 0;
                    // These instance fields are overwritten by each valid record, so they end up
                    // holding the last one.
                    LBH = oneStringArray[index++];
                    NO = oneStringArray[index++];
                    RESULT = oneStringArray[index++];
                    // A malformed time gives DateTime.MinValue; the other fields and records are
                    // still read.
                    DateTime.TryParse(oneStringArray[index++], out TIME);
                    RPNAME = oneStringArray[index++];

                    ITEMNAME = oneStringArray[index++];

                    NAME = oneStringArray[index++];

                    AGE = oneStringArray[index++];

                    GENDER = oneStringArray[index++];

                    // The index is reset so the same nine fields are copied again into the
                    // per-record result object.
                    index = 0;
                    aLISResult.LBH = oneStringArray[index++];
                    aLISResult.NO = oneStringArray[index++];
                    aLISResult.RESULT = oneStringArray[index++];
                    DateTime.TryParse(oneStringArray[index++], out aLISResult.TIME);
                    aLISResult.RPNAME = oneStringArray[index++];

                    aLISResult.ITEMNAME = oneStringArray[index++];

                    aLISResult.NAME = oneStringArray[index++];

                    aLISResult.AGE = oneStringArray[index++];

                    aLISResult.GENDER = oneStringArray[index++];

                }
                this.AP_SingleChannelUploadLISResults.Add(aLISResult);
            }

            // Returns true whenever it finishes; malformed records do not make it fail.
            return true;
        }

        public override bool PacketVerify()
        {
            bool result = true;
            try
            {
                bool syncNumResult = PacketVerifySyncNum();
                bool lenthResult = syncNumResult && PacketVerifyLenth();

                // The sync check always passes, so the outcome equals the length check.
                result = syncNumResult ? lenthResult : false;
                return result;
            }
            catch (Exception ex)
            {
                // The exception text is added to the verify message, and the result is false.
                this._VerifyMsg.AppendLine(string.Format("{0}校验异常：{1}", this.Name, ex.Message));
                result = false;
            }
            return result;
        }

        public bool PacketVerifySyncNum()
        {
            return true;
        }

        public override bool PacketVerifyLenth()
        {
            int actualLength = this.GetActualLength();
            // Passes only when GetActualLength reports more than 2.
            return actualLength > 2;
        }

        /// <summary>
        /// Null expected and actual codes mean no checksum-style comparison is made.
        /// </summary>
        public override object GetVerifyExpectedCode()
        {
            return null;
        }

        public override object GetVerifyActualCode()
        {
            return null;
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
                //此顺序绝对不能更改
                source.AddRange(BitConverterHL.GetBytes(LBH, false, EncodingFormat));
                // LBH and LBE hold the "FF" and "EE" markers. The text is UTF-8, as the parser
                // reads it, and '&' is written as one byte after every field, including the last.
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                // NO goes through GetPadleftString with the 8-character barcode width and a space
                // pad.
                source.AddRange(BitConverterHL.GetBytes( BitConverterHL.GetPadleftString( NO,BarcodeNemberLength,' '), false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(RESULT, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                // Written in the same form that DateTime.TryParse reads back when the record is
                // decoded.
                source.AddRange(BitConverterHL.GetBytes(TIME.ToString("yyyy-MM-dd HH:mm:ss"), false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(RPNAME, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(ITEMNAME, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(NAME, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(AGE, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(GENDER, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                // TYPE is a tenth field. A parser reading this record back uses only the first
                // nine fields, so TYPE is not restored.
                source.AddRange(BitConverterHL.GetBytes(TYPE, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));

                source.AddRange(BitConverterHL.GetBytes(LBE, false, EncodingFormat));
                source.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
            }
            catch
            {
            }
            // Exceptions are swallowed, so a failure returns only the bytes written so far.
            return source.ToArray();
        }

        public override string ToString()
        {
            // Returns the raw text decoded in PacketInitialize, or an empty string if no data was
            // parsed.
            return WholeString.ToString();
        }
    }
}
