/*
 * Decodes the reply to an instrument search. If the first byte equals the 连接成功 code, the
 * connection succeeded. Any other first byte is read as the length of an instrument number that
 * follows, which is kept both as bytes and as GBK text. ToString gives the enum description on
 * success and the number text otherwise. Values persist between calls, so a success reply leaves
 * the previous number in place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 启动寻找仪器解码器
    /// </summary>
    public class AP_Nordatix_DecoderForCommand10 : AP_Nordatix_Decoder
    {
        protected EnumInstrumentSearchCommandResultType enumInstrumentSearchCommandResultType = EnumInstrumentSearchCommandResultType.连接成功;
        public EnumInstrumentSearchCommandResultType EnumInstrumentSearchCommandResultType
        {
            get
            {
                return enumInstrumentSearchCommandResultType;
            }
        }
        /// <summary>
        /// The length byte from the last search reply, from 0 to 255.
        /// </summary>
        protected byte instrumentNumberDatalength = 0x00;
        public byte InstrumentNumberDatalength
        {
            get
            {
                return instrumentNumberDatalength;
            }
        }
        protected List<byte> instrumentNumber = new List<byte>();
        public List<byte> InstrumentNumber
        {
            get
            {
                return instrumentNumber;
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
        protected string instrumentNumberString;
        public string InstrumentNumberString
        {
            get
            {
                return instrumentNumberString;
            }
        }
        /// <summary>
        /// 解码器方法
        /// </summary>
        /// <param name="dataIn"></param>
        /// <returns></returns>
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // DecodeResult is only reset here and gets no values from the reply.
                decodeResult = new List<float>();

                // Empty input changes nothing and still returns true; null input throws inside the
                // try and returns false.
                if (dataIn.Length >= 1)
                {
                    if ((byte)EnumInstrumentSearchCommandResultType.连接成功 == dataIn[0])
                    {
                        enumInstrumentSearchCommandResultType = EnumInstrumentSearchCommandResultType.连接成功;
                    }
                    else
                    {
                        enumInstrumentSearchCommandResultType = EnumInstrumentSearchCommandResultType.搜索仪器;

                        // Example: a first byte of 5 followed by five bytes gives a length of 5,
                        // and bytes 1 to 5 are taken.
                        instrumentNumberDatalength = dataIn[0];
                        // Take stops at the end of the array, so a short reply yields fewer bytes
                        // than the length byte declares.
                        instrumentNumber = BitConverterHL.GetBytes(dataIn.Skip(1).Take(instrumentNumberDatalength).ToList(), false).ToList();

                        // The string is only decoded when the whole declared length is present;
                        // otherwise it is cleared, so no number from an earlier call is kept.
                        if (dataIn.Length >= instrumentNumberDatalength + 1)
                        {
                            // The same bytes as InstrumentNumber, decoded as GBK text.
                            instrumentNumberString = BitConverterHL.GetString(dataIn.Skip(1).Take(instrumentNumberDatalength).ToArray(), 0, false, "GBK");
                        }
                        else
                        {
                            instrumentNumberString = null;
                        }
                    }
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
            if (EnumInstrumentSearchCommandResultType.连接成功 == enumInstrumentSearchCommandResultType)
            {
                return this.EnumInstrumentSearchCommandResultType.GetDescriptionFromEnumValue();
            }
            else
            {
                // May be null after a short reply or before any search reply has been decoded.
                return instrumentNumberString;
            }
        }
    }
}
