using System;

namespace BELTEDEX.Protocol
{
    public class CheckSum_AddUp
    {
        /// <summary>
        /// 累加和校验：从startIdx开始的len_个字节按16位累加，溢出部分舍去
        /// </summary>
        public static UInt16 GetCheckSum(byte[] pData, int startIdx, int len_)
        {
            // A null or empty array throws even when len_ is 0.
            if (pData == null || pData.Length == 0)
            {
                throw new ArgumentNullException("pData");
            }
            UInt16 checkSum = 0;
            while (len_-- != 0)
            {
                // The sum wraps silently; 258 bytes of 0xFF total 65790, kept as 254.
                checkSum += pData[startIdx++];
            }
            return checkSum;
        }
    }
}
