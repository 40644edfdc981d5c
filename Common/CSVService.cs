using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：CSV文件的读取
    /// </summary>
    public static class CSVService
    {
        /// <summary>
        /// 读取CSV文件到DataTable，行按文件中的顺序(不排序)
        /// </summary>
        /// <param name="path">CSV文件路径(UTF-8)</param>
        /// <param name="hasHeader">第一行是否为列名</param>
        /// <returns>数据表</returns>
        public static DataTable OpenCSVWithNoSort(string path, bool hasHeader)
        {
            DataTable dt = new DataTable();
            bool first = true;
            // The whole file is read at once. Blank lines are skipped and never become rows.
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length == 0)
                    continue;
                List<string> fields = SplitLine(line);
                // The first non-blank line fixes the starting columns. Without a header it is also
                // the first data row, and duplicate header names make Columns.Add throw.
                if (first)
                {
                    for (int i = 0; i < fields.Count; i++)
                        dt.Columns.Add(hasHeader ? fields[i] : "Column" + (i + 1));
                    first = false;
                    if (hasHeader)
                        continue;
                }
                // Longer rows add columns named by position, and shorter rows leave the remaining
                // cells empty.
                while (dt.Columns.Count < fields.Count)
                    dt.Columns.Add("Column" + (dt.Columns.Count + 1));
                dt.Rows.Add(fields.ToArray());
            }
            return dt;
        }

        /// <summary>
        /// 拆分一行：逗号分隔，双引号内的逗号不拆，""表示一个引号
        /// </summary>
        private static List<string> SplitLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    // Inside quotes "" becomes one quote, so "a""b" gives a"b.
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            // The last field is always added, so a trailing comma yields a final empty field.
            fields.Add(field.ToString());
            return fields;
        }
    }
}
