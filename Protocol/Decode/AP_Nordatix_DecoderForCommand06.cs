/*
 * Decodes a barcode-scan reply. The first byte is a status that becomes the scan result type, and
 * when it reports a read barcode, the bytes after it are read as GBK text into BarCodeString.
 * ToString joins the status description with that text.
 */
using System.Collections.Generic;
using System.Text;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand06 : AP_Nordatix_Decoder
    {
        /// <summary>
        /// An empty reply leaves this unchanged, so it keeps its initial not-read value or the
        /// status from an earlier Decode.
        /// </summary>
        protected EnumBarCodescanningResultType enumBarCodescanningResultType = EnumBarCodescanningResultType.没有读到条码;
        protected List<float> decodeResult = new List<float>();
        /// <summary>
        /// 读条码到12个字符返回的二级制
        /// </summary>
        public string BarCodeString = string.Empty;
        public EnumBarCodescanningResultType EnumBarCodescanningResultType
        {
            get
            {
                return enumBarCodescanningResultType;
            }
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public List<float> DecodeResult
        {
            get
            {
                return decodeResult;
            }
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="dataIn">解码前数据</param>
        /// <returns></returns>
        public override bool Decode(byte[] dataIn)
        {
            // A null dataIn or any exception while decoding makes Decode return false; otherwise
            // it returns true, even when no barcode was read.
            try
            {
                if (dataIn.Length > 0)
                {
                    enumBarCodescanningResultType = (EnumBarCodescanningResultType)dataIn[0];
                }
                // DecodeResult is replaced with a new empty list on each decode.
                decodeResult = new List<float>();
                // BarCodeString is only overwritten when the status is barcode-read, so after a
                // scan without a barcode it still holds the text from an earlier successful
                // decode.
                if (enumBarCodescanningResultType == EnumBarCodescanningResultType.读到条码)
                {
                    // The barcode is decoded as GBK text from offset 1, after the status byte.
                    BarCodeString = BitConverterHL.GetString(dataIn,1, false, "GBK");
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
            return EnumOperate.GetDescriptionFromEnumValue(this.EnumBarCodescanningResultType) + BarCodeString;
        }
    }
}
