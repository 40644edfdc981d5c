/*
 * Converts between byte arrays and numbers or text for the protocol layers, choosing byte order on
 * each call. The To* readers take an array, a start offset and a HeighToLow flag. With true they
 * build the value most-significant byte first by shifting; with false they pass the work to
 * BitConverter, which follows the host's byte order. The GetBytes writers go the other way and
 * default to IsBigEndModeForSend. Text is read and written with the encoding named by
 * EncodingFormat, and helpers turn bytes into a spaced hex dump and a hex string back into bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 因为BitConverter 有默认的端字节类型要求 
    /// 这是一个可按高低端类型转换的类
    /// </summary>
    public class BitConverterHL
    {

        /// <summary>
        /// Encoding name that GetString and GetBytes(string) pass to Encoding.GetEncoding when the
        /// caller gives none.
        /// </summary>
        public const string EncodingFormat = "GBK";        

        #region 外部数据读取

        /// <summary>
        /// Default for every GetBytes overload. With false, the bytes that BitConverter produces
        /// are reversed; text keeps its reading order.
        /// </summary>
        public const bool IsBigEndModeForSend = false;
        public const bool IsNeedReverseForReceive = false;
        /// <summary>
        /// Returns the single byte at startIndex; HeighToLow has no effect on one byte.
        /// </summary>
        public static Byte ToByte(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            return _Data[startIndex];
        }
        /// <summary>
        /// With HeighToLow true, bytes 01 02 at startIndex give 0x0102 = 258. If fewer than two
        /// bytes remain, Take yields a shorter array and the indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Int16 ToInt16(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            Int16 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(2).ToArray();
                vlaue = (Int16)((eightbits[0] << 8) + eightbits[1]);
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToInt16(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// Unsigned counterpart of ToInt16, so big-endian FF FE gives 65534 rather than a negative
        /// value.
        /// </summary>
        public static UInt16 ToUInt16(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            UInt16 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(2).ToArray();
                vlaue = (UInt16)((eightbits[0] << 8) + eightbits[1]);
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToUInt16(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// In the big-endian branch the top byte shifted by 24 lands in the sign bit, so 80 00 00
        /// 01 gives int.MinValue + 1, while 00 00 01 02 gives 258.
        /// </summary>
        public static Int32 ToInt32(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            Int32 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(4).ToArray();
                vlaue = (eightbits[0] << 24)
                       + (eightbits[1] << 16)
                       + (eightbits[2] << 8)
                       + eightbits[3];
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToInt32(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// Reads a 24-bit unsigned value by shifting in both branches, so the result does not
        /// depend on host order: big-endian 01 02 03 and little-endian 03 02 01 both give 0x010203
        /// = 66051. At least three bytes must remain after startIndex, or the indexing throws.
        /// </summary>
        public static UInt32 ToUInt32From3Bytes(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            UInt32 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(3).ToArray();
                vlaue = ((uint)eightbits[0] << 16)
                       + ((uint)eightbits[1] << 8)
                       + eightbits[2];
            }
            else
            {
                //low endian
                byte[] eightbits = _Data.Skip(startIndex).Take(3).ToArray();
                vlaue = ((uint)eightbits[2] << 16)
                       + ((uint)eightbits[1] << 8)
                       + eightbits[0];
            }
            return vlaue;
        }
     
        /// <summary>
        /// Each byte is cast to uint before shifting, so a large top byte cannot make the result
        /// negative: big-endian FF 00 00 00 gives 4278190080.
        /// </summary>
        public static UInt32 ToUInt32(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            UInt32 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(4).ToArray();
                vlaue = ((uint)eightbits[0] << 24)
                       + ((uint)eightbits[1] << 16)
                       + ((uint)eightbits[2] << 8)
                       + eightbits[3];
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToUInt32(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// The big-endian branch reverses the four bytes and lets BitConverter decode them, which
        /// gives big-endian decoding on a little-endian host; there 3F 80 00 00 becomes 1.0f.
        /// </summary>
        public static float ToSingle(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            float vlaue = 0;
            //big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(4).ToArray();
                vlaue = BitConverter.ToSingle(new byte[] { eightbits[3], eightbits[2], eightbits[1], eightbits[0] }, 0);
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToSingle(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// Each byte is widened to long before shifting because C# masks an int shift count to its
        /// low five bits, so an int shifted by 56 would move only 24; 00 00 00 00 00 00 01 00 gives
        /// 256.
        /// </summary>
        public static Int64 ToInt64(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            Int64 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(8).ToArray();
                vlaue = ((long)eightbits[0] << 56)
                       + ((long)eightbits[1] << 48)
                       + ((long)eightbits[2] << 40)
                       + ((long)eightbits[3] << 32)
                       + ((long)eightbits[4] << 24)
                       + ((long)eightbits[5] << 16)
                       + ((long)eightbits[6] << 8)
                       + eightbits[7];
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToInt64(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// Unsigned counterpart of ToInt64; a leading byte of 0x80 or more gives values above
        /// long.MaxValue instead of negatives.
        /// </summary>
        public static UInt64 ToUInt64(Byte[] _Data, int startIndex, bool HeighToLow = false)
        {
            UInt64 vlaue = 0;
            // big-endian
            if (HeighToLow)
            {
                byte[] eightbits = _Data.Skip(startIndex).Take(8).ToArray();
                vlaue = ((UInt64)eightbits[0] << 56)
                       + ((UInt64)eightbits[1] << 48)
                       + ((UInt64)eightbits[2] << 40)
                       + ((UInt64)eightbits[3] << 32)
                       + ((UInt64)eightbits[4] << 24)
                       + ((UInt64)eightbits[5] << 16)
                       + ((UInt64)eightbits[6] << 8)
                       + eightbits[7];
            }
            else
            {
                //low endian
                vlaue = BitConverter.ToUInt64(_Data, startIndex);
            }
            return vlaue;
        }
        /// <summary>
        /// 将字节数组按指定编码转换为字符串,去除\0及首尾空白
        /// </summary>
        public static string GetString(Byte[] srcCode, int startIndex = 0, bool HeighToLow = false, string encodingFormat = BitConverterHL.EncodingFormat)
        {
            // Decodes from startIndex to the end. When HeighToLow is true, those bytes are
            // reversed before decoding, not each character.
            byte[] realData = srcCode.Skip(startIndex).ToArray();
            if (HeighToLow)
            {
                realData = realData.Reverse().ToArray();
            }
            string strValue = string.Empty;
            // An empty slice, which includes a startIndex at or past the end, returns string.Empty
            // without looking up the encoding.
            if (realData.Length > 0)
            {
                // Removes every '\0' anywhere in the text, not only trailing padding, and then
                // trims whitespace: 41 42 00 00 decodes to "AB".
                strValue = Encoding.GetEncoding(encodingFormat).GetString(realData).Replace("\0", "").Trim();
            }
            return strValue;
        }
        #endregion

        #region 发送数据装载
        /// <summary>
        /// 将英文或中文字符串转换成字节数组
        /// </summary>
        /// <param name="setUpValue"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string setUpValue, bool HeighToLow = BitConverterHL.IsBigEndModeForSend, string encodingFormat = BitConverterHL.EncodingFormat)
        {
            List<byte> bytes = new List<byte>() { };
            // Bytes are added only after both conversions succeed, so if the encoding lookup or
            // conversion throws, the caught exception leaves the list empty and an empty array is
            // returned.
            try
            {
                string strValue = string.Empty;
                // A null or empty input is encoded as an empty string, giving an empty array
                // rather than an exception.
                if(!string.IsNullOrEmpty(setUpValue))
                    strValue = setUpValue;
                var bitSetter = Encoding.GetEncoding(encodingFormat);
                var realData = bitSetter.GetBytes(strValue);
                if (HeighToLow)
                {
                    realData = bitSetter.GetBytes(strValue);
                }
                else
                {
                    // Text is sent in reading order with either flag, as GetString reads it:
                    // "AB" becomes 41 42.
                    realData = bitSetter.GetBytes(strValue);
                }
                bytes.AddRange(realData);
            }
            catch (System.Exception ex)
            { 
                 
            }

            return bytes.ToArray();
        }

        /// <summary>
        /// With the default false, UInt16 0x1234 becomes 12 34 on a little-endian host, which is
        /// BitConverter's 34 12 reversed; with true it stays 34 12.
        /// </summary>
        public static byte[] GetBytes(UInt16 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }
        /// <summary>
        /// Same pattern for Int16: on a little-endian host, -2 with the default false gives FF FE.
        /// </summary>
        public static byte[] GetBytes(Int16 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }

        /// <summary>
        /// On a little-endian host, UInt32 0x01020304 with the default false becomes 01 02 03 04.
        /// </summary>
        public static byte[] GetBytes(UInt32 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }
        /// <summary>
        /// On a little-endian host, Int32 1 with the default false gives 00 00 00 01.
        /// </summary>
        public static byte[] GetBytes(Int32 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }
        /// <summary>
        /// Eight bytes for Int64, reversed under the default false as in the other numeric
        /// overloads.
        /// </summary>
        public static byte[] GetBytes(Int64 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }
        public static byte[] GetBytes(UInt64 _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits = BitConverter.GetBytes(_Data);
            }
            else
            {
                eightbits = BitConverter.GetBytes(_Data).Reverse().ToArray();
            }
            return eightbits;
        }
        /// <summary>
        /// Byte lists that are already built are also reversed under the default false, so 01 02 03
        /// becomes 03 02 01; with true the list is copied to an array in its own order.
        /// </summary>
        public static byte[] GetBytes(List<byte> _Data, bool HeighToLow = BitConverterHL.IsBigEndModeForSend)
        {
            byte[] eightbits = null;
            if (HeighToLow)
            {
                eightbits =_Data.ToArray();
            }
            else
            {
                eightbits = _Data.ToArray().Reverse().ToArray();
            }
            return eightbits;
        }
        #endregion

        /// <summary>
        /// Writes each byte as two uppercase hex digits followed by a space, so { 0x0A, 0xFF }
        /// gives "0A FF " with a trailing space; null gives an empty string.
        /// </summary>
        public static String PrintData(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                foreach (byte b in data)
                {
                    sb.Append(b.ToString("X2"));
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Right-aligns data within totalWidth characters, so ("7", 3, '0') gives "007"; data
        /// longer than totalWidth comes back unchanged.
        /// </summary>
        public static string GetPadleftString(string data, int totalWidth, Char paddingChar = ' ')
        {
            return data.PadLeft(totalWidth, paddingChar);
        }


        #region 数据转换
        //将标准字符串格式数据按A0 B1 F7 序列转换为byte数据
        public static byte[] GetBytesByHexString(string strBytes)
        {
            List<byte> eightbits = new List<byte>();
            // Inputs of fewer than two characters return an empty array; this length test runs
            // before the spaces are removed.
            if (!string.IsNullOrEmpty(strBytes) && strBytes.Length > 1)
            {
                strBytes = strBytes.Replace(" ","");                
                char[] temp_arr = strBytes.Trim().ToCharArray();
                // Takes two characters per byte, so an odd trailing digit is dropped and "A0 B1 F"
                // gives A0 B1.
                for (int i = 0; i + 1 < temp_arr.Length; i += 2)
                {
                    string strEve = temp_arr[i].ToString() + temp_arr[i + 1 ].ToString();
                    // Convert.ToByte with base 16 throws FormatException on a pair that is not
                    // hex, such as "G1".
                    eightbits.Add(Convert.ToByte(strEve, 16));
                }
            }
            return eightbits.ToArray();
        }
        #endregion
    }
}
