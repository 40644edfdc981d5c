/*
 * Computes a 16-bit two's-complement checksum: it sums len_ bytes from startIdx with 16-bit
 * wraparound, then negates the sum, so sum plus checksum is zero modulo 65536.
 */
using System;

namespace BELTEDEX.Protocol
{
    public class CheckSum_Complement
    {
        public static UInt16 GetCheckSum(byte[] pData, int startIdx, int len_)
        {
            if (pData == null || pData.Length == 0)
            {
                throw new ArgumentNullException("pData");
            }
            UInt16 checkSum = 0;
            while (len_-- != 0)
            {
                checkSum += pData[startIdx++];
            }
            return (UInt16)(~checkSum + 1);
        }
    }
}
