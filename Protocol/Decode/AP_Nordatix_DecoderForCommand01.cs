/*
 * Decodes a command 01 payload: the first byte becomes NumberOfWindows and the remaining bytes go
 * to the inherited DecodeCommand, whose float list becomes DecodeResult. Decode returns false only
 * when something throws, for example on a null input.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.Decode
{
    public class AP_Nordatix_DecoderForCommand01 : AP_Nordatix_Decoder
    {
        protected byte numberOfWindows = 0x00;
        public byte NumberOfWindows
        {
            get
            {
                return numberOfWindows;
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
                // On an empty input the previous window count is kept, and DecodeCommand receives
                // an empty array because Take with a count of -1 yields nothing.
                if (dataIn.Length > 0)
                {
                    numberOfWindows = dataIn[0];
                }
                decodeResult = new List<float>();
                decodeResult = DecodeCommand(dataIn.Skip(1).Take(dataIn.Length - 1).ToArray());
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("窗口数量:{0}", NumberOfWindows);
        }
    }
}
