/*
 * Decodes the barcode-scan reply. Byte 0 is the scan status. Only when it reports a barcode read
 * is the rest decoded as GBK text into BarCodeString. ToString joins the status description with
 * that text.
 */
using System.Collections.Generic;
using System.Text;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand06 : AP_Nordatix_Decoder
    {
        /// <summary>
        /// 条码扫描结果类型
        /// </summary>
        protected EnumBarCodescanningResultType enumBarCodescanningResultType = EnumBarCodescanningResultType.没有读到条码;

        #region 属性
        /// <summary>
        /// 条码扫描结果类型
        /// </summary>
        public EnumBarCodescanningResultType EnumBarCodescanningResultType { get { return enumBarCodescanningResultType; } }

        protected List<float> decodeResult = new List<float>();
        public List<float> DecodeResult { get { return decodeResult; } }

        /// <summary>
        /// Only assigned when the status byte reports a read barcode. Otherwise it keeps its
        /// earlier value.
        /// </summary>
        public string BarCodeString = string.Empty;
        #endregion

        #region 方法
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // An empty array leaves the status from the previous call unchanged.
                if (dataIn.Length > 0)
                {
                    enumBarCodescanningResultType = (EnumBarCodescanningResultType)dataIn[0];
                }
                // Replaced with an empty list on every call.
                this.decodeResult = new List<float>();

                if (this.enumBarCodescanningResultType == EnumBarCodescanningResultType.读到条码)
                {
                    // The barcode is decoded as GBK text from offset 1, after the status byte.
                    BarCodeString = BitConverterHL.GetString(dataIn, 1, false, "GBK");
                }
            }
            catch
            {
                // Any exception during decoding is reported as false rather than thrown.
                return false;
            }
            return true;
        }
        #endregion

        public override string ToString()
        {
            // Produces the status description followed directly by the barcode text, with no
            // separator.
            return EnumOperate.GetDescriptionFromEnumValue(EnumBarCodescanningResultType) + BarCodeString;
        }
    }
}
