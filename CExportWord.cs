/*
 * Fills a Word template with report values and saves the result as a new .doc file.
 * ExportReportInfo opens the template through WordHelper. It then calls FindTable with each
 * dictionary key and, on a hit, writes the value into the cell: as text, or as an image path when
 * the key contains "picture". Two fixed curve images are placed last. The file is saved under the
 * ReportDoc folder and its path is returned, and the helper is closed in the finally block whether
 * saving succeeded or not.
 */
using DevComponents.DotNetBar;
using BELTEDEX.Protocol;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace BELTEDEX
{
    /// <summary>
    /// WORD工具类
    /// </summary>
    public class CExportWord
    {
        /// <summary>
        /// 曲线图片路径
        /// </summary>
        public static string imagePath = Application.StartupPath + "\\Report\\curve.png";
        /// <summary>
        /// Second curve image, placed into the "检测结果提示" table after all dictionary entries are
        /// written.
        /// </summary>
        public static string imagePath2 = Application.StartupPath + "\\Report\\curve2.png";
        /// <summary>
        /// Output folder for saved reports; ExportReportInfo creates it when it does not exist yet.
        /// </summary>
        public static string saveDirectoryPath = Application.StartupPath + "\\Report\\ReportDoc";
        /// <summary>
        /// 单子名称
        /// </summary>
        public string reportBookName = "荧光免疫检测报告单";
        #region 设置表格的默认值
        private void SetCellDefaultValu(WordHelper helper, string bookName, bool flag, int ShowType)
        {
            if (helper.FindTable(bookName))
                if (ShowType == 1)
                    if (flag) helper.SetCellValue("正常");
                    else helper.SetCellValue("异常");
                else
                    if (flag) helper.SetCellValue("√");
                    else helper.SetCellValue("×");
        }
        #endregion
        #region 设置表格的文本
        /// <summary>
        /// Writes str only when FindTable reports a hit for bookName; a name with no matching table
        /// is passed over with no error.
        /// </summary>
        private void SetValues(WordHelper helper, string str, string bookName)
        {
            if (helper.FindTable(bookName))
                helper.SetCellValue(str);
        }
        #endregion
        #region 设置表格的图片
        private void SetPicture(WordHelper helper, string str, string bookName)
        {
            if (helper.FindTable(bookName))
                helper.SetCellImage(str);
        }
        #endregion

        /// <summary>
        /// 导出报告
        /// </summary>
        /// <param name="dictSource"></param>
        /// <param name="TemplateDoc"></param>
        /// <returns></returns>
        public string ExportReportInfo(Dictionary<string, string> dictSource, string TemplateDoc)
        {
            WordHelper helper = new WordHelper();
            helper.CreateNewWordDocument(TemplateDoc);
            try
            {
                foreach (var key in dictSource.Keys)
                {
                    // The match is case-sensitive and may sit anywhere in the key, so "picture1"
                    // and "xpicture" both go to SetPicture, and their values must then be image
                    // file paths.
                    if (!key.Contains("picture"))
                    {
                        SetValues(helper, dictSource[key], key);
                    }
                    else
                    {
                        SetPicture(helper, dictSource[key], key);
                    }

                }
                // Runs after the loop, so if dictSource also had a "picture" key, this fixed curve
                // image is written into that same table after it.
                SetPicture(helper, imagePath, "picture");
                SetPicture(helper, imagePath2, "检测结果提示");
                if (!Directory.Exists(saveDirectoryPath))
                {
                    Directory.CreateDirectory(saveDirectoryPath);
                }
                // The name is reportBookName plus a yyyyMMddHHmmss stamp, so two exports within the
                // same second map to one path and the later replaces the earlier.
                string filePath = saveDirectoryPath + "\\" + reportBookName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                helper.SaveAs(filePath);
                return filePath;
            }
            finally
            {
                helper.Close();
            }
        }
    }
}
