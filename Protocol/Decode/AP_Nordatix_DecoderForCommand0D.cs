/*
 * Decodes a command 0D payload by handing the whole byte array to AP_Nordatix_A4PrintDataStruct,
 * whose WholeString is what ToString shows. DecodeResult is only reset to an empty list here.
 */
using System.Collections.Generic;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand0D : AP_Nordatix_Decoder
    {
        protected AP_Nordatix_A4PrintDataStruct printDataStruct;
        public AP_Nordatix_A4PrintDataStruct PrintDataStruct
        {
            get
            {
                return printDataStruct;
            }
        }

        protected List<float> decodeResult = new List<float>();
        public List<float> DecodeResult
        {
            get
            {
                return decodeResult;
            }
        }

        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // An empty input leaves any struct from an earlier Decode in place. False is
                // returned only if something throws, such as a null input or the struct
                // constructor.
                if (dataIn.Length >= 1)
                {
                    printDataStruct = new AP_Nordatix_A4PrintDataStruct(dataIn, NetworkProtocolType.AP_Nordatix);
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
            // Stays empty until a nonempty payload has been decoded.
            if (printDataStruct == null) return "";
            return printDataStruct.WholeString;
        }
    }
}
