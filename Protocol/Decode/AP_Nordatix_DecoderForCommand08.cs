/*
 * Decodes the response to a read-ID-card command. Byte 0 gives the result type, byte 1 the frame
 * index, and bytes 2 and 3 the number of bytes read, converted by BitConverterHL. The remaining
 * bytes are kept as raw frame data and parsed into IDCardContent only when the result type says
 * the card is present. Decode returns false only when an exception occurs, and ToString reports
 * the result type's description.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Common;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 读取ID卡数据解码器类的定义。
    /// </summary>
    public class AP_Nordatix_DecoderForCommand08 : AP_Nordatix_Decoder
    {
       

 
        /// <summary>
        /// 读取ID卡结果类型 枚举
        /// </summary>
        protected EnumReadIDCardResultType enumReadIDCardResultType = EnumReadIDCardResultType.读取失败;

        /// <summary>
        /// 当前帧编号（从0开始）
        /// </summary>
        protected byte currFrameIndex = 0;

        /// <summary>
        /// 实际读取到的字节数
        /// 当enumReadIDCardResultType = 读取失败，这个值时0
        /// </summary>
        protected ushort actualLengthOfBytesRead = 0;

        /// <summary>
        /// 返回的帧数据
        /// </summary>
        protected List<byte> frameDataReturned = new List<byte>();

        /// <summary>
        /// 读取ID卡结果类型 枚举
        /// </summary>
        public EnumReadIDCardResultType EnumReadIDCardResultType
        {
            get { return enumReadIDCardResultType; }
        }

        /// <summary>
        /// 当前帧编号（从0开始）
        /// </summary>
        public byte CurrFrameIndex
        {
            get { return currFrameIndex; }
            // Settable so a caller can adjust the frame index outside Decode.
            set { currFrameIndex = value; }
        }

        /// <summary>
        /// 实际读取到的字节数
        /// 当enumReadIDCardResultType = 读取失败，这个值时0
        /// </summary>
        public ushort ActualLengthOfBytesRead
        {
            get { return actualLengthOfBytesRead; }
            set { actualLengthOfBytesRead= value; }
        }

        /// <summary>
        /// 返回的帧数据
        /// </summary>
        public List<byte> FrameDataReturned
        {
            get { return frameDataReturned; }
        }
        /// <summary>
        /// ID卡内容
        /// </summary>
        public IDCardContent IDCardContent;
        #region 方法

        #region AP_Nordatix_Decoder 中重写的方法

        /// <summary>
        /// 解码函数
        /// </summary>
        /// <param name="dataIn">
        /// 从网络上收到的整组用于解码的数据
        /// </param>
        /// <returns>
        /// 解码成功返回true、否则返回<i>false</i>。
        /// </returns>
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // Input shorter than four bytes leaves these fields at their earlier values, and
                // Decode still returns true.
                if (dataIn.Length >= 4)
                {
                    // The byte is cast without a range check, so a value outside the enum's
                    // members is kept as is.
                    this.enumReadIDCardResultType = (EnumReadIDCardResultType)dataIn[0];
                    this.currFrameIndex = dataIn[1];
                    this.actualLengthOfBytesRead = BitConverterHL.ToUInt16(dataIn, 2, false);//不按C#编译器的大端按照数据手册用1,3+4位做2个字节转换2进制!
                }
                //返回数值是存在则进行转换
                if (this.enumReadIDCardResultType == EnumReadIDCardResultType.ID卡存在)
                {
                    // Skip(4).Take(Length - 4) keeps every byte after the header; for example, 10
                    // input bytes give 6 bytes here.
                    this.frameDataReturned = dataIn.Skip(4).Take(dataIn.Length - 4).ToList<byte>();

                    // An exception from the IDCardContent constructor reaches the catch and makes
                    // Decode return false, even though frameDataReturned was already replaced.
                    this.IDCardContent = new IDCardContent(dataIn.Skip(4).Take(dataIn.Length - 4).ToArray<byte>());
                    
                }
                
            }
            catch
            {
                // Null input also ends here. Fields set before the failure keep their new values.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取ID卡数据解码器重载ToString()方法
        /// </summary>
        /// <returns>
        /// 返回该对象的字符串表示形式
        /// </returns>
        public override string ToString()
        {
            // The description attribute of the current result type is returned, not the frame
            // contents.
            return EnumOperate.GetDescriptionFromEnumValue(this.EnumReadIDCardResultType);
        }

        #endregion
        #endregion
    }
}
