/*
 * Reads and writes one test result as UTF-8 text fields joined by '&' and framed by the markers
 * "FF" and "EE". PacketInitialize decodes _Data into WholeString, cuts the text from the first
 * "FF" up to the first "EE", splits it and fills the fields in a fixed order. Serialize writes
 * eleven fields, from LBH to LBE, each followed by '&'. PacketVerify passes whenever the actual
 * length is above two bytes, because the sync check always succeeds. SerialNember and SampleNember
 * cut a sample number out of NO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Common;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.ApplicationProtocol
{
    /// <summary>
    /// 单通道上传LIS协议测试结果
    /// </summary>
    public class AP_SingleChannelUploadLISResult : AbstractPacket
    {
        /// <summary>
        /// 样本编号长度
        /// </summary>
        public const byte SerialNemberLength = 9;

        /// <summary>
        /// 条码编号长度
        /// </summary>
        public const byte BarcodeNemberLength = 8;

        /// <summary>
        /// 起始标识"FF"
        /// </summary>
        public const string StartIdentification = "FF";

        /// <summary>
        /// 结束标识"EE"
        /// </summary>
        public const string EndIdentification = "EE";

        /// <summary>
        /// 字段分隔符
        /// </summary>
        public const char SplitString = '&';

        /// <summary>
        /// 手工结果分隔符
        /// </summary>
        public const char HandSplitString = '#';

        /// <summary>
        /// 使用的转码格式
        /// </summary>
        public const string EncodingFormat = "UTF-8";

        /// <summary>
        /// 样本号
        /// </summary>
        public string NO = string.Empty.PadLeft(BarcodeNemberLength, ' ');

        /// <summary>
        /// 分析时间
        /// </summary>
        public DateTime TIME = DateTime.Now;

        /// <summary>
        /// 结果|间隔|点数&amp;结果
        /// </summary>
        public string RESULT = string.Empty;

        /// <summary>
        /// 仪器类型（分组号）
        /// </summary>
        public string LBH = StartIdentification;

        /// <summary>
        /// 项目列表|间隔
        /// </summary>
        public string RPNAME;

        /// <summary>
        /// 测试项目简称|定量值
        /// </summary>
        public string ITEMNAME;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string NAME;

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string AGE;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string GENDER;

        /// <summary>
        /// 样本类型
        /// </summary>
        public string TYPE;

        /// <summary>
        /// 随机校验码
        /// </summary>
        public string LBE = EndIdentification;

        /// <summary>
        /// 样本编号
        /// </summary>
        public string SerialNember
        {
            get
            {
                string result = string.Empty;
                // NO must hold at least BarcodeNemberLength (8) characters for the sample number
                // to start after them. A null or shorter NO gives an empty string.
                if (!string.IsNullOrEmpty(this.NO) && this.NO.Length >= AP_SingleChannelUploadLISResult.BarcodeNemberLength)
                {
                    // At least 8 + 9 = 17 characters are needed. Example: NO "ABCDEFGH123456789"
                    // gives "123456789", while the default NO of eight spaces gives an empty
                    // string.
                    if (this.NO.Length - AP_SingleChannelUploadLISResult.BarcodeNemberLength >= AP_SingleChannelUploadLISResult.SerialNemberLength)
                    {
                        result = this.NO.Substring(AP_SingleChannelUploadLISResult.BarcodeNemberLength, AP_SingleChannelUploadLISResult.SerialNemberLength);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// 样本编号
        /// </summary>
        public string SampleNember
        {
            get
            {
                // Same value as SerialNember and goes through its length checks.
                return this.SerialNember;
            }
        }

        /// <summary>
        /// 条码编号
        /// </summary>
        public string BarcodeNember
        {
            get
            {
                // Always empty, since no barcode is taken from NO.
                return string.Empty;
            }
        }

        /// <summary>
        /// WholeString
        /// </summary>
        public string WholeString = string.Empty;

        /// <summary>
        /// OneTestResultString
        /// </summary>
        public string OneTestResultString = string.Empty;

        /// <summary>
        /// AP_SingleChannelUploadLISResult
        /// </summary>
        /// <param name="np"></param>
        public AP_SingleChannelUploadLISResult(NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(np)
        {
            this._Name = "单通道上传LIS协议一条测试结果";
        }

        /// <summary>
        /// AP_SingleChannelUploadLISResult
        /// </summary>
        /// <param name="data"></param>
        /// <param name="np"></param>
        public AP_SingleChannelUploadLISResult(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(data, np)
        {
            this._Name = "单通道上传LIS协议一条测试结果";
        }

        /// <summary>
        /// PacketInitialize
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            // The payload is decoded as UTF-8 and kept in WholeString, which ToString returns.
            this.WholeString = BitConverterHL.GetString(this._Data, 0, false, AP_SingleChannelUploadLISResult.EncodingFormat);
            // The search runs over the whole decoded text, so anything before "FF" is skipped.
            int indexStart = this.WholeString.IndexOf(AP_SingleChannelUploadLISResult.StartIdentification);
            // IndexOf gives the first occurrence of each marker, so any "EE" earlier in the text,
            // even inside a field, ends the frame there.
            int indexEnd = this.WholeString.IndexOf(AP_SingleChannelUploadLISResult.EndIdentification);
            if (indexStart != -1 && indexEnd != -1)
            {
                // The end marker must come after the start marker; otherwise nothing is parsed.
                if (indexEnd > indexStart)
                {
                    // The cut keeps "FF" and drops "EE". For text written by Serialize, which ends
                    // "...&TYPE&EE&", the cut ends at "...&TYPE&" and splits into eleven parts,
                    // the last one empty.
                    this.OneTestResultString = this.WholeString.Substring(indexStart, (indexEnd - indexStart));
                    // Splitting on '&' also splits any '&' inside a value, which shifts every
                    // later field.
                    string[] fields = this.OneTestResultString.Split(AP_SingleChannelUploadLISResult.SplitString);

                    // SerialNemberLength (9) serves as the minimum part count and equals the nine
                    // fields read below. The first part must be the start marker itself.
                    if (fields.Count() >= AP_SingleChannelUploadLISResult.SerialNemberLength && fields[0] == AP_SingleChannelUploadLISResult.StartIdentification)
                    {
                        // index advances once per field, so the order here is the wire order and
                        // must match Serialize.
                        int index = 0;
                        // LBH receives "FF" again, as checked above.
                        this.LBH = fields[index++];
                        // NO is taken as received, including any spaces Serialize wrote with it.
                        this.NO = fields[index++];
                        this.RESULT = fields[index++];
                        // A time that cannot be parsed gives DateTime.MinValue; the other fields
                        // are still read.
                        DateTime.TryParse(fields[index++], out this.TIME);
                        this.RPNAME = fields[index++];
                        this.ITEMNAME = fields[index++];
                        this.NAME = fields[index++];
                        this.AGE = fields[index++];
                        // TYPE and LBE are not read here, so TYPE keeps whatever value it had
                        // before.
                        this.GENDER = fields[index++];
                        // Reached only after all nine fields are assigned.
                        return true;
                    }
                }
            }

            // Returns false when no frame is found; the fields then keep their defaults.
            return false;
        }

        /// <summary>
        /// PacketVerify
        /// </summary>
        /// <returns></returns>
        public override bool PacketVerify()
        {
            bool result = true;

            try
            {
                // Always true, so the outcome rests on the length check alone.
                bool syncOk = this.PacketVerifySyncNum();
                bool lengthOk = syncOk && this.PacketVerifyLenth();

                // Same as syncOk && lengthOk.
                result = syncOk ? lengthOk : false;
            }
            catch (Exception ex)
            {
                // Any exception from the checks is recorded in _VerifyMsg with the packet name,
                // and verification fails.
                this._VerifyMsg.AppendLine(string.Format("{0}校验异常：{1}", this.Name, ex.Message));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// PacketVerifySyncNum
        /// </summary>
        /// <returns></returns>
        public bool PacketVerifySyncNum()
        {
            return true;
        }

        /// <summary>
        /// PacketVerifyLenth
        /// </summary>
        /// <returns></returns>
        public override bool PacketVerifyLenth()
        {
            int actLen = this.GetActualLength();

            // Anything above two bytes passes and the markers are not checked here, so
            // PacketInitialize can still return false for a packet that verifies.
            return actLen > 2;
        }

        /// <summary>
        /// GetVerifyExpectedCode
        /// </summary>
        /// <returns></returns>
        public override object GetVerifyExpectedCode()
        {
            // This format has no expected check code, so null is returned.
            return null;
        }

        /// <summary>
        /// GetVerifyActualCode
        /// </summary>
        /// <returns></returns>
        public override object GetVerifyActualCode()
        {
            // Null, like the expected code, because the record carries no code to compare.
            return null;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            // Fields are written in the order PacketInitialize reads them, each followed by '&',
            // with TYPE and LBE after GENDER.
            List<byte> result = new List<byte>();

            try
            {
                // LBH defaults to "FF", so output begins with the start marker unless a caller
                // changes LBH. PacketInitialize rejects text whose first part is anything else.
                result.AddRange(BitConverterHL.GetBytes(this.LBH, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // LBH and LBE hold the "FF" and "EE" markers. The text is UTF-8, as
                // PacketInitialize reads it, and each separator is one byte.
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // NO goes through GetPadleftString with width BarcodeNemberLength and a space
                // before it is encoded.
                result.AddRange(BitConverterHL.GetBytes(BitConverterHL.GetPadleftString(this.NO, AP_SingleChannelUploadLISResult.BarcodeNemberLength, ' '), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.RESULT, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // The time is written as yyyy-MM-dd HH:mm:ss, which DateTime.TryParse reads back
                // when parsing.
                result.AddRange(BitConverterHL.GetBytes(this.TIME.ToString("yyyy-MM-dd HH:mm:ss"), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.RPNAME, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.ITEMNAME, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.NAME, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.AGE, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(this.GENDER, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // TYPE is written here, although PacketInitialize does not read it back.
                result.AddRange(BitConverterHL.GetBytes(this.TYPE, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // LBE defaults to "EE", which PacketInitialize needs in order to find the end of
                // the frame.
                result.AddRange(BitConverterHL.GetBytes(this.LBE, false, AP_SingleChannelUploadLISResult.EncodingFormat));
                // A separator follows the last field too.
                result.AddRange(BitConverterHL.GetBytes(AP_SingleChannelUploadLISResult.SplitString.ToString(), false, AP_SingleChannelUploadLISResult.EncodingFormat));
            }
            catch
            {
            }
            return result.ToArray();
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // WholeString is set only by PacketInitialize, so a packet built just for Serialize
            // returns an empty string.
            return this.WholeString.ToString();
        }
    }
}
