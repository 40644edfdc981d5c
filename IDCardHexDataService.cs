/*
 * Stores ID card data as .hex files in one folder under the application startup directory, named
 * code_name_timestamp.hex. GetIDCardHexData scans that folder, keeps files with the extension that
 * pass IsValidFile, and splits each name into code, name and a 14-digit timestamp that GetDateTime
 * parses. From these it rebuilds a dictionary keyed by file name. SaveToHex writes a packet's
 * bytes under the same naming scheme, so GetIDCardHexData can list the files it writes. The folder
 * path is a static field shared by every instance.
 */
using BELTEDEX.DAL;
using BELTEDEX.Model;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.Decode;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;



namespace BELTEDEX
{
    public class IDCardHexDataService
    {
        //真实路径
        public static string BasePathForIDCardData = Application.StartupPath + @"\Hex\";

        public const String IDCardHexDataExtension = @".hex";


        public const Char SplitChar = '_';

        /// <summary>
        /// The default "Hex" gives the same path as the static initializer.
        /// </summary>
        public IDCardHexDataService(string path = "Hex")
        {
            BasePathForIDCardData = Application.StartupPath + "\\" + path + "\\";
        }

        //名称为key的IDCardHexData
        //原则：每一个IDCard_String对应一个IDCardData
        private Dictionary<string, IDCardHexData> dicIDCardHexData = new Dictionary<string, IDCardHexData>();
        public Dictionary<string, IDCardHexData> DicIDCardHexData
        {
            get { return dicIDCardHexData; }
            set { dicIDCardHexData = value; }
        }

        /// <summary>
        /// 获取IDCard卡数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, IDCardHexData> GetIDCardHexData()
        {
            //获取 格式为 .hex 的文件
            //编码_名称_创建时间.hex
            try
            {
                #region  获取文件路径

                // The folder is created on first use so that Directory.GetFiles does not throw
                // when it is missing.
                if (!Directory.Exists(BasePathForIDCardData))
                {
                    Directory.CreateDirectory(BasePathForIDCardData);
                }

                string[] files = Directory.GetFiles(BasePathForIDCardData);

                //获取 格式为 .hex 的文件
                //编码_名称_创建时间.hex

                List<string> listfiles = new List<string>();
                if (files != null && files.Count() > 0)
                {
                    foreach (string file in files)
                    {
                        FileInfo fi = new FileInfo(file);
                        // Lower-casing the extension lets names ending in ".HEX" match too.
                        if (fi.Extension.ToLower() == IDCardHexDataExtension)
                        {
                            listfiles.Add(file);
                        }
                    }
                } 
                #endregion

                // A fresh dictionary is built on each call, so entries for deleted files drop out.
                // If an exception is thrown before this line, the previous dictionary is returned
                // unchanged.
                dicIDCardHexData = new Dictionary<string, IDCardHexData>();

                #region 读取文件

                foreach (string file in listfiles)
                {
                    try
                    {
                        if (!IsValidFile(file))
                            continue;

                        FileInfo finfo = new FileInfo(file);

                        // The code is the first part and the timestamp the last; a name that
                        // itself contains '_' keeps all the parts between them.
                        string[] nameParts = finfo.Name.Split(IDCardHexDataService.SplitChar);

                        if (nameParts.Length < 3)
                        {
                            continue;
                        }

                        string code = nameParts[0];
                        // For "C1_My_Card_" plus 14 digits plus ".hex": code is "C1", name is
                        // "My_Card", and the last part still carries ".hex".
                        string name = string.Join(SplitChar.ToString(), nameParts, 1, nameParts.Length - 2);
                        string createTime = nameParts[nameParts.Length - 1];


                        // Strips the ".hex" extension and any other non-digit characters, so that
                        // only the timestamp digits reach GetDateTime.
                        createTime = Regex.Replace(createTime, "[^0-9]+", "");

                        DateTime? createDateTime = GetDateTime(createTime);


                        // When GetDateTime returns null, .Value throws; the inner catch then skips
                        // only this file.
                        IDCardHexData idch = new IDCardHexData(code, name, createDateTime.Value, finfo.FullName, finfo.Name);

                        // The key is the full file name including its extension.
                        if (!dicIDCardHexData.Keys.Contains(finfo.Name))
                        {
                            dicIDCardHexData.Add(finfo.Name, idch);
                        }
                    }
                    catch
                    {
                    }
                } 
                #endregion
            }
            catch
            {
            }
            return dicIDCardHexData;
        }

        public bool SaveToHex(IDCardContent IDCardContent, string code, string name, DateTime createTime)
        {
            if (IDCardContent == null)
                return false;

            try
            {
                // The "yyyyMMddHHmmss" format always yields 14 digits, which is the exact length
                // GetDateTime requires. The same code, name and time map to the same file, which
                // is then replaced.
                string filePath = BasePathForIDCardData + @"\" + code + IDCardHexDataService.SplitChar + name + IDCardHexDataService.SplitChar + createTime.ToString("yyyyMMddHHmmss") + IDCardHexDataExtension;

                string tempFileDir = filePath.Substring(0, filePath.LastIndexOf(@"\"));

                if (!Directory.Exists(tempFileDir))
                {
                    Directory.CreateDirectory(tempFileDir);
                }

                // The old file is deleted first because FileMode.OpenOrCreate does not truncate; a
                // longer old file would otherwise keep its trailing bytes.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                using (var fs = new FileStream(filePath, FileMode.OpenOrCreate))
                {
                    using (var writer = new BinaryWriter(fs))
                    {
                        writer.Write(IDCardContent.Data.ToArray());
                        writer.Flush();
                        fs.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any I/O or path error is reported only as false.
                return false;
            }

            return true;
        }



        /// <summary>
        /// Splits the 14 digits into a 4-digit year and then five 2-digit parts: the loop reads
        /// Substring(4,2) at i = 0 and Substring(12,2) at i = 4. Any length other than 14 returns
        /// null.
        /// </summary>
        protected virtual DateTime? GetDateTime(string datetimeStr)
        {
            List<int> parts = new List<int>();
            //封装日期时间值
            if (datetimeStr.Length != 14)
                return null;

            parts.Add(Convert.ToInt32(datetimeStr.Substring(0, 4)));

            for (int i = 0; i < 5; i++)
            {
                parts.Add(Convert.ToInt32(datetimeStr.Substring(i * 2 + 4, 2)));
            }

            // Out-of-range parts, such as month 13, make the DateTime constructor throw; the
            // caller's try/catch absorbs the exception.
            return new DateTime(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
        }

        /// <summary>
        /// 是否有有效的文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected bool IsValidFile(string fileName)
        {
            //验证文件内容是否正确，
            //判断文件是否存在
            bool isValid = false;

            FileInfo fileinfo = new FileInfo(fileName);
            // Empty files are rejected, and the name must contain '_'. GetIDCardHexData
            // additionally needs at least three '_'-separated parts. FileInfo.Length throws for a
            // missing file; the caller catches that.
            if (fileinfo.Length != 0 && fileinfo.Extension.ToLower() == IDCardHexDataExtension)
            {
                if (fileinfo.Name.ToUpper().Contains(SplitChar.ToString()))
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

    }

}
