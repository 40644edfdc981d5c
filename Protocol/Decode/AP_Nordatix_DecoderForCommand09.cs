/*
 * Decodes a reply body whose first byte becomes the ID-card existence result, and keeps an empty
 * float list as the decode result. ToString returns the description attached to that enum value.
 */
using System.Collections.Generic;

using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand09 : AP_Nordatix_Decoder
    {
        protected EnumCheckExistenceOfIDCardResultType enumCheckExistenceOfIDCardResultType = EnumCheckExistenceOfIDCardResultType.ID卡不存在;
        protected List<float> decodeResult = new List<float>();

        public EnumCheckExistenceOfIDCardResultType EnumCheckExistenceOfIDCardResultType
        {
            get { return enumCheckExistenceOfIDCardResultType; }
        }
        public List<float> DecodeResult
        {
            get { return decodeResult; }
        }


        public override bool Decode(byte[] dataIn)
        {
            try
            {
                if (dataIn.Length >= 1)
                {
                    // An empty input leaves the previous result in place, which starts as ID卡不存在.
                    // A null input throws, the catch turns that into false, and decodeResult is
                    // then left unchanged.
                    enumCheckExistenceOfIDCardResultType = (EnumCheckExistenceOfIDCardResultType)dataIn[0];
                }
                // Each call replaces the list with a new empty one, so callers holding the old
                // reference keep whatever it held; no floats are parsed here.
                decodeResult = new List<float>();
            }
            catch { return false; }
            return true;
        }

        public override string ToString()
        {
            return EnumOperate.GetDescriptionFromEnumValue(this.EnumCheckExistenceOfIDCardResultType);
        }
    }


}
