using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.AccessProtocol
{
    /// <summary>
    /// AP_Nordatix转义处理
    /// </summary>
    public class AP_Nordatix_TransferredMeaning
    {
        /// <summary>
        /// 字节序 小端模式
        /// </summary>
        public const bool IsBigEndMode = false;
        /// <summary>
        /// 传输数据包头 C#专用
        /// </summary>
        public const byte STX = 0x55;
        /// <summary>
        /// 传输数据包尾 C#专用
        /// </summary>
        public const byte ETX = 0xAA;
        /// <summary>
        /// 转义字符
        /// </summary>
        public const byte ESC = 0x1B;

        /// <summary>
        /// [STX] 位置
        /// </summary>
        public const ushort AP_TransferredMeaningForSTX = 0X1BE7;

        /// <summary>
        /// [ETX] 位置
        /// </summary>
        public const ushort AP_TransferredMeaningForETX = 0X1BE8;

        /// <summary>
        /// [ESC] 位置
        /// </summary>
        public const ushort AP_TransferredMeaningForESC = 0X1B00;


        /// <summary>
        /// [STX]
        /// </summary>
        public const byte AP_TransferredMeaningFor1BE7 = 0x55;

        /// <summary>
        /// [ETX]
        /// </summary>
        public const byte AP_TransferredMeaningFor1BE8 = 0xAA;

        /// <summary>
        /// [ESC] 20200909
        /// </summary>
        public const byte AP_TransferredMeaningFor1B00 = 0x1B;


        /// <summary>
		/// 发送转义处理
		/// </summary>
		/// <param name="buffIn"></param>
		/// <returns></returns>
		public static byte[] TransferredForSend(Byte[] buffIn)
        {
            // The first and last bytes are copied unchanged as the frame markers; only the bytes
            // between them are escaped. Each escaped byte becomes two bytes, so the output can
            // grow to nearly twice the input.
            List<byte> OutList = new List<byte>();

            // An empty input yields an empty array. A one-byte input is added once here and again
            // after the loop, so it comes back as two copies of that byte.
            if (buffIn.Length >= 1)
            {
                OutList.Add(buffIn[0]);
                for (int i = 1; i < buffIn.Length - 1; i++)//头尾位除外
                {
                    if (buffIn[i] == ETX)
                    {
                        // Each pair is written high byte first, so 0x1BE8 is sent as 1B E8, the
                        // order the receive side looks for.
                        OutList.AddRange(BitConverterHL.GetBytes(AP_TransferredMeaningForETX));
                    }

                    else if (buffIn[i] == STX)
                    {
                        OutList.AddRange(BitConverterHL.GetBytes(AP_TransferredMeaningForSTX));
                    }
                    else if (buffIn[i] == ESC)
                    {
                        // An ESC in the payload is sent as 1B 00.
                        OutList.AddRange(BitConverterHL.GetBytes(AP_TransferredMeaningForESC));
                    }
                    else
                    {
                        OutList.Add(buffIn[i]);
                    }
                }
                OutList.Add(buffIn[buffIn.Length - 1]);
            }
            return OutList.ToArray();
        }


        /// <summary>
		/// 接收转义处理
		/// </summary>
		/// <param name="buffIn"></param>
		/// <returns></returns>
		public static byte[] TransferredForReceive(Byte[] buffIn)
        {

            List<byte> OutList = new List<byte>();
            // Inputs of zero or one byte are returned as they are, because they have no inner
            // region to unescape.
            if (buffIn.Length > 1)
            {
                OutList.Add(buffIn[0]);
                for (int i = 1; i < buffIn.Length - 1; i++)
                {
                    // After a pair is decoded the second byte is skipped. Without the skip, a
                    // decoded byte followed by another byte could be read as a fresh escape pair.
                    if (i + 1 < buffIn.Length && buffIn[i] == ESC && buffIn[i + 1] == 0xE8)
                    {//转义后跳过一位，不然就连续转译了。
                        OutList.Add(ETX);
                        i++;
                    }
                    else if (i + 1 < buffIn.Length && buffIn[i] == ESC && buffIn[i + 1] == 0xE7)
                    {
                        OutList.Add(STX);
                        i++;
                    }
                    else if (i + 1 < buffIn.Length && buffIn[i] == ESC && buffIn[i + 1] == 0x00)
                    {
                        OutList.Add(ESC);
                        i++;
                    }
                    else
                    {
                        OutList.Add(buffIn[i]);
                    }
                }
                // The loop stops before the last byte, so an ESC in the second-to-last position is
                // never paired with the trailer byte.
                OutList.Add(buffIn[buffIn.Length - 1]);
            }
            else
            {
                OutList.AddRange(buffIn);
            }

            return OutList.ToArray();
        }
    }
}
