/*
 * Decodes a byte payload into a SoftwareVersion that is held for later reads. ToString renders
 * that version, or returns an empty string before any successful decode.
 */
using System;

namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 获取机器软件版本解析类
    /// </summary>
    public class AP_Nordatix_DecoderForCommand03 : AP_Nordatix_Decoder
    {
        #region 变量

        protected SoftwareVersion softwareVersion;
        /// <summary>
        /// 软件版本
        /// </summary>
        public SoftwareVersion SoftwareVersion
        {
            get { return softwareVersion; }
        }
        #endregion

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="dataIn"></param>
        /// <returns></returns>
        public override bool Decode(byte[] dataIn)
        {
            try
            {
                // Payloads shorter than 3 bytes are ignored but still count as success, keeping
                // any earlier version. A null payload throws inside the try and returns false, as
                // does any exception from the SoftwareVersion constructor.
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

        public override String ToString()
        {
            if (softwareVersion == null)
            {
                return "";
            }
            return softwareVersion.ToString();
        }
    }
}
