/*
 * Parses and builds a UTF-8 text packet that carries one or more test-result records, each running
 * from an "FF" marker to an "EE" marker with its fields separated by '&'. PacketInitialize decodes
 * the raw bytes into WholeString and cuts out every FF…EE record. It turns each record into an
 * AP_SingleChannelUploadLISResult and also copies the fields of the last valid record into this
 * object's own public fields. Serialize goes the other way, writing only this object's own fields
 * as a single record. SerialNember reads a fixed slice of NO, so it means something only after
 * parsing or the caller has set NO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Model;

namespace BELTEDEX.Protocol.ApplicationProtocol
{
    /// <summary>
    /// 【6.6.5-AP 层应用层协议-单通道上传LIS协议】
    /// </summary>
    public class AP_SingleChannelUploadLISProtocol : AbstractPacket
    {
        #region 构造函数
        /// <summary>
        /// Both constructors only set the display name; the second also passes the raw bytes to the
        /// base constructor, and PacketInitialize later decodes them from _Data.
        /// </summary>
        public AP_SingleChannelUploadLISProtocol(NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(np)
        {
            _Name = "单通道上传LIS协议";
        }
        public AP_SingleChannelUploadLISProtocol(byte[] data, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(data, np)
        {
            _Name = "单通道上传LIS协议";
        }
        #endregion


        /**********各部分数据成员**********/
        #region 呼叫消息体数据成员

        /// <summary>
        /// 序列号长度
        /// </summary>
        public const byte SerialNemberLength = 9;

        /// <summary>
        /// 条码长度
        /// </summary> 
        public const byte BarcodeNemberLength = 8;

        /// <summary>
        /// 起始标识
        /// </summary>
        public const string StartIdentification = "FF";
        /// <summary>
        /// 结束标识
        /// </summary>
        public const string EndIdentification = "EE";
        /// <summary>
        /// 分割符
        /// </summary>
        public const char SplitString = '&';
        /// <summary>
        /// 手动分割符
        /// </summary>
        public const char HandSplitString = '#';
        /// <summary>
        /// 编码格式
        /// </summary>
        public const string EncodingFormat = "UTF-8";


        /// <summary>
        /// 自增
        /// </summary>
        public string LBH = StartIdentification;
        /// <summary>
        /// 检测条码
        /// </summary>
        public string NO = string.Empty.PadLeft(BarcodeNemberLength, ' ');
        /// <summary>
        /// 检测结果
        /// </summary>
        public string RESULT = string.Empty;
        /// <summary>
        /// 检测时间
        /// </summary>
        public DateTime TIME = DateTime.Now;

        /// <summary>
        /// RPNAME through GENDER, like NO, RESULT and TIME, are overwritten by each valid record
        /// during parsing, so afterwards they hold the last one; until then they are null, unlike
        /// NO and RESULT.
        /// </summary>
        public string RPNAME;

        public string ITEMNAME;

        public string NAME;

        public string AGE;

        public string GENDER;

        public string TYPE;

        public string LBE = EndIdentification;

        /// <summary>
        /// 整个报文字符串
        /// </summary>
        public string WholeString=string.Empty;
        /// <summary>
        /// 一个报文字符串
        /// </summary>
        public string OneTestResultString=string.Empty;

        /// <summary>
        /// 上传LIS所有数据
        /// </summary>
        public List<AP_SingleChannelUploadLISResult> AP_SingleChannelUploadLISResults;

        /// <summary>
        /// 样本序列号
        /// </summary>
        public string SerialNember
        {
            // Takes the nine characters that follow the first eight of NO, so NO needs at least 17
            // characters; for NO = "ABCDEFGH123456789" it returns "123456789", while the default
            // eight-space NO, or any shorter value, gives an empty string.
            get
            {
                string serialNember = string.Empty;
                try
                {
                    //取得样本号
                    if (!string.IsNullOrEmpty(NO) && NO.Length >= BarcodeNemberLength && NO.Length - BarcodeNemberLength >= SerialNemberLength)
                    {
                        serialNember = NO.Substring(BarcodeNemberLength, SerialNemberLength);
                    }
                }
                catch
                {
                }
                return serialNember;
            }
        }
        /// <summary>
        /// 样本码
        /// </summary>
        public string SampleNember
        {
            get
            {
                // The sample number is the same slice of NO as the serial number.
                return SerialNember;
            }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string BarcodeNember
        {
            get
            {
                string barcodeNember = string.Empty;
                try
                {
                }
                catch
                {
                }
                return barcodeNember;
            }
        }
        #endregion

        /**************重载函数**************/
        #region 重载抽象函数
        /// <summary>
        /// 解析报文
        /// </summary>
        /// <returns></returns>
        public override bool PacketInitialize()
        {
            //字符串解析
            WholeString = BitConverterHL.GetString(_Data, 0, false, EncodingFormat);
            // restString shrinks as each record is consumed, while WholeString keeps the full
            // decoded text for ToString.
            string restString = WholeString;
            
            List<string> ReportStrList = new List<string>();
            #region 报文分割
            /* 业务逻辑解释：
             * 先找"FF"标识符，然后截取到"EE"结束标识符，然后截取字符串并保存
             * 遍历WholeString的整个字符串，获得多个报文单位
             */

            //没有“EE”立即终止本次循环
            while(restString.IndexOf(EndIdentification)!=-1)
            {
                //寻找开始标识符
                int startIndex = restString.IndexOf(StartIdentification);
                //整个报文截取
                int endIndex = restString.IndexOf(EndIdentification);
                //如果符合业务需求
                if (startIndex != -1 && endIndex != -1 && endIndex > startIndex)
                {
                    //截取一份报文
                    string ReportStr = restString.Substring(startIndex, endIndex - startIndex);//不包含“EE”
                    // Each record keeps its leading "FF" and its trailing '&' but not "EE". Text
                    // before the first "FF" is skipped, and a segment whose "EE" comes before any
                    // "FF" adds nothing.
                    ReportStrList.Add(ReportStr);

                    // After the loop this holds the last record found.
                    OneTestResultString = ReportStr;
                }
                
                //删掉一份报文
                if (restString.Length - endIndex - 2 > 0)//EE长度为2
                {
                    // Drops everything through the two-character "EE". Example: Serialize output
                    // "FF&…&TYPE&EE&" yields one record and leaves restString as "&"; the loop
                    // then stops because no "EE" remains. When nothing at all follows "EE", the
                    // break ends the loop at once.
                    restString = restString.Substring(endIndex + 2, restString.Length - endIndex - 2);
                }
                else
                {
                    //没找到EE跳出循环
                    break;
                }
             }
            #endregion

            //得到业务逻辑实体
            AP_SingleChannelUploadLISResults = new List<AP_SingleChannelUploadLISResult>();            
            //解析上传结果
            foreach (string item in ReportStrList)
            {
                // One result object is added for each extracted record, even one that fails the
                // check below, so the list length equals the number of records; a failing record's
                // object keeps its constructed values.
                AP_SingleChannelUploadLISResult aLISResult = new AP_SingleChannelUploadLISResult(NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol);
                // A record made by Serialize splits into 11 parts: "FF", NO, RESULT, time, RPNAME,
                // ITEMNAME, NAME, AGE, GENDER, TYPE, and an empty string after the trailing '&'.
                // Only the first nine are read.
                string[] reportArray = item.Split(SplitString);

                //&FF&3&53&2012-08-24-18:01:18&AST~Cr&HE&FF&3&53&2012-08-24-18:01:18&AST~Cr&HE&FF&3&53&2012-08-24-18:01:18
                if (reportArray.Count() >= 9 && reportArray[0] == StartIdentification)
                {
                    // The same nine positions are read twice, first into this object's fields and
                    // then, from index 0 again, into the new result object.
                    int tempIndex = 0;
                    LBH=reportArray[tempIndex++];
                    NO = reportArray[tempIndex++];
                    RESULT = reportArray[tempIndex++];
                    // DateTime.TryParse uses the current culture; a malformed time gives
                    // DateTime.MinValue and the remaining records are still parsed.
                    System.DateTime.TryParse(reportArray[tempIndex++], out TIME);
                    RPNAME = reportArray[tempIndex++];
                    ITEMNAME = reportArray[tempIndex++];
                    NAME = reportArray[tempIndex++];
                    AGE = reportArray[tempIndex++];
                    GENDER = reportArray[tempIndex++];

                    //第二组
                    tempIndex = 0;
                    aLISResult.LBH = reportArray[tempIndex++];
                    aLISResult.NO= reportArray[tempIndex++];
                    aLISResult.RESULT = reportArray[tempIndex++];
                    System.DateTime.TryParse(reportArray[tempIndex++], out aLISResult.TIME);
                    aLISResult.RPNAME = reportArray[tempIndex++];
                    aLISResult.ITEMNAME = reportArray[tempIndex++];
                    aLISResult.NAME = reportArray[tempIndex++];
                    aLISResult.AGE = reportArray[tempIndex++];
                    aLISResult.GENDER = reportArray[tempIndex++];
                }

                AP_SingleChannelUploadLISResults.Add(aLISResult);
            }
            // Returns true even when no record was found; the result list is then empty and the
            // fields keep their earlier values.
            return true;
        }
        #region 校验函数
        /// <summary>
        /// The length check runs only when the sync check passes. Any exception is recorded in
        /// _VerifyMsg under the packet name and makes the result false.
        /// </summary>
        public override bool PacketVerify()
        {
            bool result = true;
            try
            {
                bool syncNumResult = PacketVerifySyncNum();
                bool lenthResult = syncNumResult && PacketVerifyLenth();

                result = syncNumResult ? lenthResult : false;
            }
            catch (Exception ex)
            {
                _VerifyMsg.AppendLine(string.Format("{0}校验异常：{1}", Name, ex.Message));
                result = false;
            }
            return result;
        }
        #region 校验同步数
        public bool PacketVerifySyncNum()
        {
            // Accepts every packet; no sync value is checked for this protocol.
            return true;
        }
        #endregion
        #region 校验报文长度
        public override bool PacketVerifyLenth()
        {
            int actualLength = GetActualLength();
            // Passes only when GetActualLength reports at least three.
            return actualLength > 2;
        }
        #endregion
        /// <summary>
        /// The packet carries no check code, so both the expected and the actual code are null.
        /// </summary>
        public override object GetVerifyExpectedCode()
        {
            return null;
        }
        public override object GetVerifyActualCode()
        {
            return null;
        }
        #endregion

        #region 序列化重写函数
        /// <summary>
        /// 将报文转化为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> list = new List<byte>();
            // If any conversion throws, appending stops and the bytes gathered so far are returned
            // with no error reported.
            try
            {
                list.AddRange(BitConverterHL.GetBytes(LBH, false, EncodingFormat));
                // LBH and LBE hold the "FF" and "EE" markers. The text is UTF-8, as the parser
                // reads it, and the '&' separator is one byte after every field, including the last.
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                // NO goes through GetPadleftString with width BarcodeNemberLength and a space, the
                // same width and fill as its default value.
                list.AddRange(BitConverterHL.GetBytes(BitConverterHL.GetPadleftString(NO, BarcodeNemberLength, ' '), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(RESULT, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                // A 24-hour clock, as the parser and the result class read it.
                list.AddRange(BitConverterHL.GetBytes(TIME.ToString("yyyy-MM-dd HH:mm:ss"), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(RPNAME, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));    
                list.AddRange(BitConverterHL.GetBytes(ITEMNAME, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(NAME, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(AGE, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat)); 
                list.AddRange(BitConverterHL.GetBytes(GENDER, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                // TYPE is sent here even though PacketInitialize never reads it back.
                list.AddRange(BitConverterHL.GetBytes(TYPE, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
                // The end marker is also followed by '&', so the output ends in "EE&"; the parser
                // drops that final '&' because no further "EE" follows it.
                list.AddRange(BitConverterHL.GetBytes(LBE, false, EncodingFormat));
                list.AddRange(BitConverterHL.GetBytes(SplitString.ToString(), false, EncodingFormat));
            }
            catch
            {
            }
            return list.ToArray();
        }
        #endregion
        /// <summary>
        /// 输出到报告文声明
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Empty until PacketInitialize has run, since only parsing sets WholeString; Serialize
            // does not update it.
            return WholeString.ToString();
        }
        #endregion
    }
}
