using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：INI配置文件读写（托管实现，用法同kernel32的同名函数）
    /// </summary>
    public static class CSIniFile
    {
        /// <summary>
        /// 读取键值：找不到文件、节或键时取默认值；结果写入retVal（最多size-1个字符）
        /// </summary>
        /// <returns>写入retVal的字符数</returns>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? string.Empty;
            if (File.Exists(filePath))
            {
                // Both reading and writing use Encoding.Default, so the file keeps one code page.
                string[] lines = File.ReadAllLines(filePath, Encoding.Default);
                int sectionEnd;
                int index = FindKey(lines, section, key, out sectionEnd);
                if (index >= 0)
                {
                    string line = lines[index];
                    // The value is everything after the first '=', so later '=' characters stay in
                    // it. Surrounding spaces are trimmed.
                    value = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            // A size of 1 or less gives an empty string. With size 5, "abcdef" becomes "abcd".
            if (value.Length > size - 1)
                value = value.Substring(0, Math.Max(size - 1, 0));
            retVal.Clear();
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// 写入键值：文件、节或键不存在时新建
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            List<string> lines = new List<string>();
            if (File.Exists(filePath))
                lines.AddRange(File.ReadAllLines(filePath, Encoding.Default));
            string newLine = key + "=" + val;
            int sectionEnd;
            int index = FindKey(lines.ToArray(), section, key, out sectionEnd);
            if (index >= 0)
            {
                // The whole line is replaced, so the key's original spelling and spacing around
                // '=' are lost.
                lines[index] = newLine;
            }
            else if (sectionEnd >= 0)
            {
                // Goes after the section's last non-empty line, so trailing blank lines stay after
                // the new key.
                lines.Insert(sectionEnd, newLine);
            }
            else
            {
                // A new section is appended at the end of the file.
                lines.Add("[" + section + "]");
                lines.Add(newLine);
            }
            // The whole file is rewritten on every call, and true is returned on every path that
            // doesn't throw.
            File.WriteAllLines(filePath, lines.ToArray(), Encoding.Default);
            return true;
        }

        /// <summary>
        /// 查找键所在行（节名、键名不区分大小写）；sectionEnd为节内最后一个非空行的下一行，节不存在时为-1
        /// </summary>
        private static int FindKey(string[] lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        sectionEnd = i + 1;
                    continue;
                }
                // Blank lines and lines starting with ';' are skipped and don't move sectionEnd.
                if (!inSection || line.Length == 0 || line.StartsWith(";"))
                    continue;
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 means a line that starts with '=' never matches a key.
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
