/*
 * Derives a machine-bound registration string and stores or reads it from a fixed file. The
 * constructor reads the processor IDs and the C: volume serial through WMI. It keeps letters and
 * digits, replacing other characters with 'C', and turns each kept character into a two-character
 * code from a fixed table. A trailing "A" is added, and the result is stored as SysKey. GetRegKey
 * then reads SysKey in 8-character hex blocks, runs ComputeBCH on pairs of blocks, and joins the
 * truncated hex outputs into RegKey. GetRegKeyFromFile reads RegKey.Length bytes, so it depends on
 * a constructor having run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
namespace BELTEDEX
{
    internal class RegGen
    {
        /// <summary>
        /// These three are static and shared by every instance, so each new RegGen overwrites the
        /// values left by the previous one.
        /// </summary>
        public static string SysKey = "";
        public static string origCode = "";
        public static string RegKey = "";

        public RegGen()
        {
            GetSysKey();
            // SysKey is empty only when the hardware string has fewer than 8 characters. RegKey is
            // then left empty as well.
            if (SysKey == "")
            {
                RegKey = "";
            }
            else
            {
                RegKey = GetRegKey(SysKey);
            }
        }

        private void GetSysKey()
        {
            // The buffer holds 100 characters. A hardware string of 100 or more characters makes
            // the indexing in these loops throw.
            char[] tSysKey = new char[100];
            string tStrSYSKEY = "";
            string tStrSYSKEY2 = "";
            string tempr;

            origCode = GetMoc();
            if (origCode.Length < 8)
            {
                SysKey = "";
                return;
            }

            for (int i = 0; i < origCode.Length; i++)
            {
                // The ranges 48–57, 65–90 and 97–122 are the ASCII digits, uppercase letters and
                // lowercase letters. Any other character, such as '-', is replaced by 'C'.
                if ((Convert.ToInt32(origCode[i]) >= 48 && Convert.ToInt32(origCode[i]) <= 57) ||
                    (Convert.ToInt32(origCode[i]) >= 65 && Convert.ToInt32(origCode[i]) <= 90) ||
                    (Convert.ToInt32(origCode[i]) >= 97 && Convert.ToInt32(origCode[i]) <= 122))
                {
                    tSysKey[i] = origCode[i];
                    tStrSYSKEY += origCode[i];
                }
                else
                {
                    tSysKey[i] = 'C';
                    tStrSYSKEY += 'C';
                }

            }

            // The loop runs one slot past the end. That slot still holds '\0', which the table
            // maps to "", so it adds nothing. Lowercase letters also map to "", so only digits and
            // uppercase letters add two characters each.
            for (int i = 0; i <= tStrSYSKEY.Length; i++)
            {
                PrivateOneToTwo(tSysKey[i], out tempr);
                tStrSYSKEY2 += tempr;

            }
            // SysKey is therefore twice the count of digits and uppercase letters, plus one. For
            // example, 16 such characters give 33.
            tStrSYSKEY2 += "A";

            SysKey = tStrSYSKEY2;
        }

        private string GetMoc()
        {
            // The hardware string joins ProcessorId from every processor, then the
            // VolumeSerialNumber of the first logical disk whose DeviceID is "C:". If no such disk
            // exists, only the processor IDs are used. A null ProcessorId throws here and is not
            // caught.
            using (System.Management.ManagementClass cimobject1 = new System.Management.ManagementClass("win32_Processor"))
            {
                string result;
                System.Management.ManagementObjectCollection moc1 = cimobject1.GetInstances();

                result = string.Empty;

                foreach (System.Management.ManagementObject mo in moc1)
                {
                    result += mo["ProcessorId"].ToString();
                }

                moc1.Dispose();
                foreach (System.Management.ManagementObject mo in new System.Management.ManagementClass("win32_logicaldisk").GetInstances())
                {
                    if (mo["DeviceID"].ToString() == "C:")
                    {
                        result += mo["VolumeSerialNumber"].ToString();
                        break;
                    }
                }

                return result;
            }
        }
        public static string GetRegKey(string mySysKey)
        {
            string tStrTemp;
            string tStrTemp1 = "";
            string tStrTemp2;
            int tI, tII;
            uint tL1, tL2, tL3, tL4, tL5, tL6;
            string tStr5 = "", tStr6 = "", tStr7 = "", tStr8 = "";

            tStrTemp = "";
            tStrTemp1 = "";
            tStrTemp2 = "";

            // tI counts whole 8-character blocks; for example, a 33-character SysKey gives tI = 4.
            tI = mySysKey.Length / 8;
            tII = mySysKey.Length % 8;

            // The loop stops at tI/2 and steps by 2, so it processes blocks (0,1), (2,3) and
            // onward only while i < tI/2. Traces: tI = 4 runs once (i = 0); tI = 10 runs for i =
            // 0, 2 and 4. A SysKey shorter than 32 characters gives tI/2 ≤ 1, so only i = 0 runs
            // when tI ≥ 2, and nothing runs below 16 characters, which yields "".
            for (int i = 0; i < tI / 2; i += 2)
            {

                tStrTemp = mySysKey.Substring(i * 8, 8);
                tStrTemp1 = mySysKey.Substring((i + 1) * 8, 8);

                // Every string in the table is made of hex digits, and so is the trailing "A", so
                // every 8-character block parses as a 32-bit hex value.
                tL1 = uint.Parse(tStrTemp, System.Globalization.NumberStyles.AllowHexSpecifier);
                tL2 = uint.Parse(tStrTemp1, System.Globalization.NumberStyles.AllowHexSpecifier);
                ComputeBCH(tL1, tL2, out tL3, out tL4, out tL5, out tL6);
                // Convert.ToString with base 16 gives lowercase hex with no leading zeros. StrTo5
                // then keeps at most 5 characters of each, so each block pair adds between 4 and
                // 20 characters before the final ToUpper.
                tStr5 = Convert.ToString(tL3, 16);
                tStr6 = Convert.ToString(tL4, 16);
                tStr7 = Convert.ToString(tL5, 16);
                tStr8 = Convert.ToString(tL6, 16);
                tStrTemp2 += StrTo5(tStr5) + StrTo5(tStr6) + StrTo5(tStr7) + StrTo5(tStr8);

            }

            tStrTemp2 = tStrTemp2.ToUpper();
            return tStrTemp2;
        }
        /// <summary>
        /// Keeps the first five characters: "1a2b3c4d" becomes "1a2b3", while "ff" is returned as
        /// is.
        /// </summary>
        private static string StrTo5(string str)
        {
            string tStr;
            tStr = "";
            if (str.Length > 5)
            {
                tStr = str.Remove(5);
            }
            else
            {
                tStr = str;
            }
            return tStr;
        }
        /// <summary>
        /// Lays the two inputs out as a 108-slot bit array. It repeatedly XORs a 22-bit window
        /// against the fixed BCH_bit_code pattern and skips leading zeros until the window passes
        /// index 85, taking the bits left in the window as a remainder. It then packs parts of the
        /// bit array and the remainder into the four out values. The return value is always 0.
        /// </summary>
        private static int ComputeBCH(uint soursecode_MSB, uint soursecode_LSB, out uint BCH_code, out uint FULL_MSB1, out uint FULL_MSB2, out uint FULL_LSB)
        {
            uint[] whole_code = new uint[108];
            uint[] Rem_code = new uint[22];
            uint tI, tLLen;
            uint tBCH = 0;
            uint BCH_start_bit = 0;
            uint bch_start = 0, bch_end = 0;
            uint positive = 0;
            uint[] BCH_bit_code = new uint[]{1,0,0,1,1,0,1,1,0,1,1,0,0,1,1,1,1,0,0,0,1,1};
            uint[] BCH_bit_ende = new uint[]{1,0,1,0,1,1,0,1,1,1,0,0,1,1,0,1,0,0,0,0,0,0};

            uint[] BCH_rem_code = new uint[22];

            // Each input is written least significant bit last. A uint has only 32 bits, so slots
            // 0–25 always end up 0 and the first input fills slots 26–57.
            for (tI = 0; tI <= 57; tI++)
            {
                tLLen = 57 - tI;
                whole_code[tLLen] = soursecode_MSB % 2;
                soursecode_MSB = soursecode_MSB / 2;
            }
            // Only the low 28 bits of the second input are kept, in slots 58–85. Its top 4 bits
            // are discarded.
            for (tI = 0; tI < 28; tI++)
            {
                tLLen = 85 - tI;
                whole_code[tLLen] = soursecode_LSB % 2;
                soursecode_LSB = soursecode_LSB / 2;
            }

            for (tI = 86; tI <= 106; tI++)
            {
                whole_code[tI] = 0;
            }
            for (tI = 0; tI <= 106; tI++)
            {
                if (whole_code[tI] != 0)
                {
                    bch_start = tI;
                    bch_end = tI + 22;
                    break;
                }
            }
            // Slots 0–25 are always zero, so bch_start stays 0 only when no kept input bit is set,
            // and then all four outputs are 0.
            if (bch_start == 0)
            {
                FULL_MSB1 = 0;
                FULL_MSB2 = 0;
                FULL_LSB = 0;
                BCH_code = 0;
            }
            else
            {
                tLLen = 0;
                for (tI = bch_start; tI < bch_end; tI++)
                {
                    // The window is loaded from the first set bit onward, which overwrites the
                    // initial contents of BCH_bit_ende.
                    BCH_bit_ende[tLLen] = whole_code[tI];
                    tLLen++;
                }
                BCH_start_bit = bch_start;

                while (true)
                {
                    tLLen = 0;
                    for (tI = 0; tI < 22; tI++)
                    {
                        BCH_bit_ende[tLLen] = (uint)(BCH_bit_ende[tLLen] ^ BCH_bit_code[tLLen]);
                        tLLen = tLLen + 1;
                    }
                    tLLen = 0;
                    for (tI = 0; tI < 22; tI++)
                    {
                        if (BCH_bit_ende[tI] == 0)
                        {
                            tLLen = tLLen + 1;
                        }
                        else
                        {
                            // tLLen becomes the number of leading zeros after the XOR, and the
                            // window start moves past them.
                            bch_start = bch_start + tLLen;
                            bch_end = bch_end + tLLen;
                            break;
                        }
                    }
                    positive = 0; //判断移位后的串是否全部为0。
                    for (tI = 0; tI < 22; tI++)
                    {
                        positive = Convert.ToUInt32((uint)(positive + BCH_bit_ende[tI]));

                    }
                    // If the XOR cleared the whole window, the start jumps a full 22 slots
                    // instead.
                    if (positive == 0)
                    {
                        bch_start = bch_start + 22;

                        bch_end = bch_end + 22;


                    }


                    // The loop ends once the window would begin beyond slot 85, the last slot
                    // holding input bits.
                    if (bch_start > 85)
                    {
                        break;
                    }

                    // Refilling shifts the surviving bits to the front and pulls the next tLLen
                    // bits in from whole_code just past the old window.
                    for (tI = 0; tI < 22 - tLLen; tI++)
                    {
                        BCH_rem_code[tI] = BCH_bit_ende[tI + tLLen];

                    }


                    for (tI = 22 - tLLen; tI < 22; tI++)
                    {
                        BCH_rem_code[tI] = whole_code[bch_start + tI];
                    }


                    for (tI = 0; tI < 22; tI++)
                    {

                        BCH_bit_ende[tI] = BCH_rem_code[tI];
                    }


                    BCH_start_bit = bch_start;

                }
                BCH_code = 0;
                for (tI = 0; tI < 22; tI++)
                {
                    Rem_code[tI] = 0;
                }
                // When the last window started exactly at 85, window bits 1–21 form a 21-bit
                // value. Otherwise, the bits are read at an offset of 85 minus the start.
                if (BCH_start_bit == 85)
                {
                    for (tI = 1; tI < 22; tI++)
                    {
                        Rem_code[tI] = BCH_bit_ende[tI];
                        BCH_code = (uint)(BCH_code + Rem_code[tI] * Math.Pow(2, (21 - tI)));
                    }
                }
                else
                {

                    tBCH = 85 - BCH_start_bit;
                    for (tI = 1; tI < 22 - tBCH; tI++)
                    {
                        Rem_code[tI] = BCH_bit_ende[tI + tBCH];
                        BCH_code = (uint)(BCH_code + Rem_code[tI] * Math.Pow(2, (21 - tI)));
                    }

                }
                FULL_MSB1 = 0;

                // Slots 24 and 25 are always zero, so the 2^32 and 2^31 weights add nothing. Slot
                // 56, which holds bit 1 of the first input, gets weight 1, so FULL_MSB1 equals the
                // first input shifted right by one.
                for (tI = 0; tI <= 32; tI++)
                {
                    FULL_MSB1 = (uint)(FULL_MSB1 + whole_code[24 + tI] * Math.Pow(2, (32 - tI)));
                }

                FULL_MSB2 = 0;

                // Slot 57, the first input's lowest bit, gets weight 2^27. Slots 58–83, which hold
                // bits 27 down to 2 of the second input, get weights 2^26 down to 2^1.
                for (tI = 1; tI < 28; tI++)
                {
                    FULL_MSB2 = (uint)(FULL_MSB2 + whole_code[56 + tI] * Math.Pow(2, (28 - tI)));
                }
                // The remainder's bits 1–21 overwrite the zeroed slots 86–106, so FULL_LSB can be
                // read from one contiguous range.
                for (tI = 1; tI < 22; tI++)
                {
                    whole_code[85 + tI] = Rem_code[tI];


                }

                FULL_LSB = 0;
                for (tI = 0; tI < 22; tI++)
                {
                    // Slot 85, the second input's lowest bit, gets weight 2^23, and the remainder
                    // bits follow at 2^22 down to 2^2.
                    FULL_LSB = (uint)(FULL_LSB + whole_code[85 + tI] * Math.Pow(2, (23 - tI)));
                }


            }
            return 0;
        }
        /// <summary>
        /// Maps each digit and uppercase letter to a fixed two-character string. Any other
        /// character, including lowercase letters and '\0', yields "".
        /// </summary>
        private void PrivateOneToTwo(char Diskchar, out string Macchar)
        {
            switch (Diskchar)
            {
                case '0':
                    {
                        Macchar = "D0";
                        break;
                    }
                case '1':
                    {
                        Macchar = "C9";
                        break;
                    }
                case '2':
                    {
                        Macchar = "B8";
                        break;
                    }
                case '3':
                    {
                        Macchar = "A7";
                        break;
                    }
                case '4':
                    {
                        Macchar = "F6";
                        break;
                    }
                case '5':
                    {
                        Macchar = "E5";
                        break;
                    }
                case '6':
                    {
                        Macchar = "F4";
                        break;
                    }
                case '7':
                    {
                        Macchar = "C3";
                        break;
                    }
                case '8':
                    {
                        Macchar = "B2";
                        break;
                    }
                case '9':
                    {
                        Macchar = "A1";
                        break;
                    }

                case 'A':
                    {
                        Macchar = "D4";
                        break;
                    }
                case 'B':
                    {
                        Macchar = "B3";
                        break;
                    }
                case 'C':
                    {
                        Macchar = "A2";
                        break;
                    }
                case 'D':
                    {
                        Macchar = "91";
                        break;
                    }
                case 'E':
                    {
                        Macchar = "80";
                        break;
                    }
                case 'F':
                    {
                        Macchar = "F3";
                        break;
                    }
                case 'G':
                    {
                        Macchar = "E2";
                        break;
                    }
                case 'H':
                    {
                        Macchar = "D1";
                        break;
                    }
                case 'I':
                    {
                        Macchar = "C0";
                        break;
                    }
                case 'J':
                    {
                        Macchar = "B9";
                        break;
                    }
                case 'K':
                    {
                        Macchar = "A8";
                        break;
                    }
                case 'L':
                    {
                        Macchar = "97";
                        break;
                    }
                case 'M':
                    {
                        Macchar = "86";
                        break;
                    }
                case 'N':
                    {
                        Macchar = "75";
                        break;
                    }
                case 'O':
                    {
                        Macchar = "64";
                        break;
                    }
                case 'P':
                    {
                        Macchar = "53";
                        break;
                    }
                case 'Q':
                    {
                        Macchar = "41";
                        break;
                    }
                case 'R':
                    {
                        Macchar = "30";
                        break;
                    }
                case 'S':
                    {
                        Macchar = "29";
                        break;
                    }
                case 'T':
                    {
                        Macchar = "18";
                        break;
                    }

                case 'U':
                    {
                        Macchar = "F7";
                        break;
                    }
                case 'V':
                    {
                        Macchar = "96";
                        break;
                    }
                case 'W':
                    {
                        Macchar = "85";
                        break;
                    }
                case 'X':
                    {
                        Macchar = "74";
                        break;
                    }
                case 'Y':
                    {
                        Macchar = "63";
                        break;
                    }
                case 'Z':
                    {
                        Macchar = "52";
                        break;
                    }
                default:
                    {
                        Macchar = "";
                        break;
                    }
            }

        }

        public static bool GenFile(string regStr)
        {
            System.IO.FileStream sF;
            byte[] sArray;

            char[] sWchar;
            bool result = false;
            try
            {
                // FileMode.Create overwrites an existing file. Only IOException is caught, so an
                // access-denied error, which is not an IOException, propagates to the caller.
                sF = new System.IO.FileStream("C:\\Documents and Settings\\All Users\\BELTEDEX.BIN", System.IO.FileMode.Create, System.IO.FileAccess.Write);

                sWchar = regStr.ToCharArray();
                // The array is sized by character count, which fits only when every character
                // encodes to one UTF-8 byte. Uppercase hex strings such as RegKey meet that.
                sArray = new byte[sWchar.Length];
                System.Text.Encoder encoder = System.Text.Encoding.UTF8.GetEncoder();
                encoder.GetBytes(sWchar, 0, sWchar.Length, sArray, 0, true);

                sF.Seek(0, System.IO.SeekOrigin.Begin);
                sF.Write(sArray, 0, sArray.Length);
                sF.Close();
                result = true;

            }
            catch (System.IO.IOException)
            {
                result = false;
            }
            return result;
        }

        public static string GetRegKeyFromFile()
        {
            byte[] sArray;

            string result = "";
             int tempi = 0;
             // If RegKey is empty, zero bytes are read and the result is "", even when the file
             // exists.
             if (RegKey != "")
                 tempi = RegKey.Length;
            try
            {
                System.IO.FileStream sF = new System.IO.FileStream("C:\\Documents and Settings\\All Users\\BELTEDEX.BIN", System.IO.FileMode.Open, System.IO.FileAccess.Read);

                sF.Seek(0, System.IO.SeekOrigin.Begin);


                sArray = new byte[tempi];
                // At most RegKey.Length bytes are read. A shorter file leaves zero bytes at the
                // end of the array, and these decode as '\0' characters.
                int retCount = sF.Read(sArray, 0, tempi);

                sF.Close();
                // Reading uses Encoding.Default while writing used UTF-8. The two agree only for
                // single-byte ASCII content.
                result = System.Text.Encoding.Default.GetString(sArray);

            }
            catch (System.IO.IOException)
            {
                result = "";
            }
            return result;
        }
    }
}
