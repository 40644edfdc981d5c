/*
 * Carries one test result for a LIS as UTF-8 text, framed by the "FF" and "EE" markers with fields
 * split by '&'. PacketInitialize turns received bytes into the public fields, and Serialize writes
 * those fields back out in the same order. PacketVerify only checks that the actual length is
 * above two. SerialNember cuts the sample serial number out of NO at fixed offsets, after the
 * eight-character barcode part. ToString returns the raw text kept by the last PacketInitialize
 * call.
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
    /// 单通道上传给LIS数据的计数结果协议
    /// </summary>
    public class AP_SingleChannelUploadLISResult : AbstractPacket
    {
        #region 构造
        /// <summary>
        /// Both constructors default to the single-channel LIS protocol type and set the same
        /// _Name.
        /// </summary>
        public AP_SingleChannelUploadLISResult(NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(np)
        {
            _Name = "单通道上传LIS协议一条测试结果";
        }

        public AP_SingleChannelUploadLISResult(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(data, np)
        {
            _Name = "单通道上传LIS协议一条测试结果";
        }
        #endregion

        #region 成员方法
        public override bool PacketInitialize()
        {
            // The whole buffer from offset 0 is decoded as text, so the markers are searched in
            // characters rather than bytes.
            WholeString = BitConverterHL.GetString(_Data, 0, false, EncodingFormat);
            int indexStart = WholeString.IndexOf(StartIdentification);
            int indexEnd = WholeString.IndexOf(EndIdentification);
            if ((-1 != indexStart) && (-1 != indexEnd) && (indexEnd > indexStart))
            {
                // The slice runs from the start of "FF" up to, but not including, "EE", so the end
                // marker and anything after it are dropped.
                OneTestResultString = WholeString.Substring(indexStart, indexEnd - indexStart);
                string[] fields = OneTestResultString.Split(SplitString);
                // Nine fields are read below, and this count check reuses SerialNemberLength,
                // which is also nine. Example: "FF&NO&R&T&RP&IT&NM&AG&GE&TY&" splits into 11
                // fields ending in an empty one. Everything after GENDER is not read.
                if ((fields.Count() >= SerialNemberLength) && (fields[0] == StartIdentification))
                {
                    // index walks the fields in the same order Serialize writes them.
                    int index = 0;
                    this.LBH = fields[index++];	//检测方法项目数据标识
                    this.NO = fields[index++];	//编号
                    this.RESULT = fields[index++];	//结果数 
                    // DateTime.TryParse uses the current culture; bad text gives DateTime.MinValue.
                    DateTime.TryParse(fields[index++], out this.TIME);	//检测时间

                    this.RPNAME = fields[index++];    //试剂名称
                    this.ITEMNAME = fields[index++];	//项目名称
                    this.NAME = fields[index++];	//病人姓名
                    this.AGE = fields[index++];  //年龄
                    this.GENDER = fields[index++];    //性别
                    return true;
                }
            }
            // Returns false when no markers or too few fields were found; the fields then keep
            // their defaults.
            return false;
        }
        #region 成员校验
        /// <summary>
        /// 数据包校验
        /// </summary>
        /// <returns></returns>
        public override bool PacketVerify()
        {
            // A failed sync check skips the length check because && short-circuits. Any exception
            // is recorded in _VerifyMsg and turns the result into false.
            bool result = true;
            try
            {
                bool bSyncNum = PacketVerifySyncNum();
                bool bLenth = bSyncNum && PacketVerifyLenth();
                result = (bSyncNum) && (bLenth);
            }
            catch (Exception ex)
            {
                _VerifyMsg.AppendLine(String.Format("{0}校验异常：{1}", Name, ex.Message));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 同步位 1 校验
        /// </summary>
        /// <returns></returns>
        public bool PacketVerifySyncNum()
        {
            // There is no sync byte to test in this text format, so every packet passes this
            // check.
            return true;
        }

        /// <summary>
        /// 数据长度检验
        /// </summary>
        /// <returns></returns>
        public override bool PacketVerifyLenth()
        {
            int protocolDataLenth = GetActualLength();
            // Only the size reported by GetActualLength is compared; the content is not inspected.
            return protocolDataLenth > 2;
        }

        /// <summary>
        /// 说明:获得预期校验码,由派生类重写
        /// </summary>
        /// <args> 
        /// </args> 
        /// <returns> 
        /// </returns> 
        /// <remarks></remarks>
        public override object GetVerifyExpectedCode()
        {
            // No checksum is carried, so both the expected and the actual codes are null.
            return null;
        }

        /// <summary>
        /// 说明:获得实际校验码,由派生类重写
        /// </summary>
        /// <args> 
        /// </args> 
        /// <returns> 
        /// </returns> 
        /// <remarks></remarks>
        public override object GetVerifyActualCode()
        {
            return null;
        }
        #endregion








        /// <summary>
        /// 序列化测试结果数据
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            // Each field is followed by one '&', including the last, so the output ends with a
            // separator after LBE.
            List<byte> listData = new List<byte>();
            try
            {
                listData.AddRange(BitConverterHL.GetBytes(this.LBH, false, EncodingFormat));	//检测方法项目数据标识
                // LBH and LBE hold the "FF" and "EE" markers. The text is UTF-8, as
                // PacketInitialize reads it, and the separator is one byte.
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                // NO goes through GetPadleftString with width BarcodeNemberLength and a space, the
                // same width as the default NO.
                listData.AddRange(BitConverterHL.GetBytes(BitConverterHL.GetPadleftString(this.NO, BarcodeNemberLength, ' '), false, EncodingFormat));	//编号
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.RESULT, false, EncodingFormat));	//结果数 
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号

                // This format must be one that DateTime.TryParse in PacketInitialize can read back.
                listData.AddRange(BitConverterHL.GetBytes(this.TIME.ToString("yyyy-MM-dd HH:mm:ss"), false, EncodingFormat));	//检测时间

                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.RPNAME, false, EncodingFormat));	//试剂名称
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.ITEMNAME, false, EncodingFormat));	//项目名称
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.NAME, false, EncodingFormat));	//病人姓名
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.AGE, false, EncodingFormat));	//年龄

                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.GENDER, false, EncodingFormat));	//性别
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                // TYPE and LBE are written here, though PacketInitialize stops reading after
                // GENDER.
                listData.AddRange(BitConverterHL.GetBytes(this.TYPE, false, EncodingFormat));	//样本类型(0:血浆,1:全血)
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
                listData.AddRange(BitConverterHL.GetBytes(this.LBE, false, EncodingFormat));	//备用
                listData.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    //添加&符号
            }
            catch
            {
            }
            // Exceptions are swallowed, so the caller gets only the bytes added before the failing
            // step.
            return listData.ToArray();
        }

        public override string ToString()
        {
            // Empty until PacketInitialize has decoded the data.
            return WholeString.ToString();
        }
        #endregion
        #region 成员属性

        /// <summary>
        /// Nine characters of serial number; this is also the minimum field count in
        /// PacketInitialize.
        /// </summary>
        public const byte SerialNemberLength = 9;	   //检测流水号的长度


        public string SerialNember	//样本编号
        {
            get
            {
                string result = string.Empty;
                // Example: a 17-character NO "ABCDEFGH123456789" leaves 17 - 8 = 9 characters
                // after the barcode, so the result is "123456789". A 12-character NO gives an
                // empty string, and characters beyond the 17th are ignored.
                if ((!string.IsNullOrEmpty(NO)) && (NO.Length >= BarcodeNemberLength))
                {
                    if ((NO.Length - BarcodeNemberLength) >= SerialNemberLength)
                        result = NO.Substring(BarcodeNemberLength, SerialNemberLength);
                }
                return result;
            }
        }

        public string SampleNember
        {
            get
            {
                // Same value as SerialNember.
                return SerialNember;
            }
        }
        public const byte BarcodeNemberLength = 8;   //条码长度
        public string BarcodeNember	//条码编号
        {
            get
            {
                // No barcode is extracted; this returns an empty string in every case.
                return string.Empty;
            }
        }

        public const string StartIdentification = "FF"; //数据包起始标识
        public const string EndIdentification = "EE";   //数据包结束标识
        public const char SplitString = '&';         //数据分割符
        public const char HandSplitString = '#';    //手动测数据分割符
        /// <summary>
        /// Passed to BitConverterHL for both reading and writing text.
        /// </summary>
        public const string EncodingFormat = "UTF-8";	//字符串编码格式

        public string LBH = StartIdentification;	//检测方法项目数据标识
        /// <summary>
        /// The default is eight spaces, the barcode width.
        /// </summary>
        public string NO = (string.Empty).PadLeft(BarcodeNemberLength, ' ');	//编号
        public string RPNAME;	//试剂名称
        public string ITEMNAME;	//项目名称
        public string NAME;	//病人姓名
        public string AGE;	//年龄
        public string GENDER;	//性别
        public string TYPE;	//样本类型(0:血浆,1:全血)
        public string LBE = EndIdentification;	//备用
        public string RESULT = string.Empty;	//单项浓度
        /// <summary>
        /// Set when the object is built, so an object that never parses a time keeps its creation
        /// time.
        /// </summary>
        public DateTime TIME = DateTime.Now;

        /// <summary>
        /// Set by PacketInitialize to the full decoded text, including anything outside the
        /// markers.
        /// </summary>
        public string WholeString = string.Empty;	//整个数据包的字符
        public string OneTestResultString = string.Empty;	//一条测试结果的字符
        #endregion
    }
}
