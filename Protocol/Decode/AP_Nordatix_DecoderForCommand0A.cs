/*
 * Decodes the reply to command 0A: the first byte is cast to the print-result enum, and ToString
 * returns that value's description. No numeric results are produced; DecodeResult is only reset to
 * empty.
 */
using System.Collections.Generic;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand0A : AP_Nordatix_Decoder
    {
        protected EnumDataPrintingResultType enumDataPrintingResultType = EnumDataPrintingResultType.打印机通讯失败;
        public EnumDataPrintingResultType EnumDataPrintingResultType { get { return enumDataPrintingResultType; } }
        protected List<float> decodeResult = new List<float>();
        public List<float> DecodeResult { get { return decodeResult; } }

        public override bool Decode(byte[] dataIn)
        {
            try
            {
                if (dataIn.Length >= 1)
                {
                    enumDataPrintingResultType = (EnumDataPrintingResultType)dataIn[0];
                }
                decodeResult = new List<float>();
            }
            catch
            {
                return false;
            }

            return true;
        }
        public override string ToString()
        {
            return EnumOperate.GetDescriptionFromEnumValue(EnumDataPrintingResultType);
        }
    }
}
