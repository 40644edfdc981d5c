/*
 * Decodes a software-version reply by passing the payload to SoftwareVersion and keeps the result
 * for ToString.
 */
using BELTEDEX.Common;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 软件版本解码器
    /// </summary>
    public class AP_Nordatix_DecoderForCommand03 : AP_Nordatix_Decoder
    {
        protected SoftwareVersion softwareVersion = null;
        public SoftwareVersion SoftwareVersion { get { return softwareVersion; } }

        /// <summary>
        /// Returns false only when reading the payload throws, including on a null array. A payload
        /// under 3 bytes still returns true and leaves any earlier SoftwareVersion in place.
        /// </summary>
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                if (dataIn.Length >= 3)
                {
                    softwareVersion = new SoftwareVersion(dataIn);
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
            // Empty until a Decode call has built a SoftwareVersion.
            if (softwareVersion == null )
            {
                return "";
            }
            else
            {
                return softwareVersion.ToString();
            }
        }
    }
}
