using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Frames written from the protocol description, independent of the code under test:
    /// 55 | len(2, high byte first) | func | 00 | 01 | PDU | checksum(2) | AA, where len counts
    /// everything but the two marker bytes and the checksum is the two's complement of the
    /// 16-bit sum from the length field up to the checksum.
    /// </summary>
    static class ProtocolTestData
    {
        public static byte[] Frame(byte func, params byte[] pdu)
        {
            int len = pdu.Length + 7;
            List<byte> body = new List<byte> { (byte)(len >> 8), (byte)len, func, 0x00, 0x01 };
            body.AddRange(pdu);
            ushort sum = 0;
            foreach (byte b in body) sum += b;
            ushort cs = (ushort)(0x10000 - sum);
            List<byte> frame = new List<byte> { 0x55 };
            frame.AddRange(body);
            frame.Add((byte)(cs >> 8));
            frame.Add((byte)cs);
            frame.Add(0xAA);
            return frame.ToArray();
        }

        /// <summary>Escapes the inner bytes: 55 -> 1B E7, AA -> 1B E8, 1B -> 1B 00.</summary>
        public static byte[] Escape(byte[] frame)
        {
            List<byte> o = new List<byte> { frame[0] };
            for (int i = 1; i < frame.Length - 1; i++)
            {
                if (frame[i] == 0x55) o.AddRange(new byte[] { 0x1B, 0xE7 });
                else if (frame[i] == 0xAA) o.AddRange(new byte[] { 0x1B, 0xE8 });
                else if (frame[i] == 0x1B) o.AddRange(new byte[] { 0x1B, 0x00 });
                else o.Add(frame[i]);
            }
            o.Add(frame[frame.Length - 1]);
            return o.ToArray();
        }

        public static byte[] Gbk(string s)
        {
            return System.Text.Encoding.GetEncoding("GBK").GetBytes(s);
        }

        public static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }
    }
}
