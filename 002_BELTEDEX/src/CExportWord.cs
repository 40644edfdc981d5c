/*
 * Fills a Word report from a template and saves it as a new file. ExportReportInfo opens the
 * template .doc in the startup folder's report directory, writes each dictionary value into the
 * table found by its key, and inserts the two curve images. It then saves a copy named with a
 * timestamp under ReportDoc and returns its path. The WordHelper is closed in the finally block
 * once the template has been opened.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;

namespace BELTEDEX
{
    public class CExportWord
    {
        /// <summary>
        /// Built once at type initialization from the executable's folder. ExportReportInfo inserts
        /// this image at the "picture" location and imagePath2 at "检测结果提示".
        /// </summary>
        public static string imagePath = System.Windows.Forms.Application.StartupPath + @"\Report\curve.png";
        public static string imagePath2 = System.Windows.Forms.Application.StartupPath + @"\Report\curve2.png";

        /// <summary>
        /// word 文档保存目录
        /// </summary>
        public static string saveDirectoryPath = System.Windows.Forms.Application.StartupPath + @"\Report\ReportDoc";

        /// <summary>
        /// With ShowType 1 the cell gets 正常 or 异常; any other ShowType gets √ or ×. The second else
        /// binds to the ShowType test. Nothing is written when the table is not found.
        /// </summary>
        private void SetCellDefaultValu(WordHelper helper, string bookName, bool flag, int ShowType)
        {
            if (helper.FindTable(bookName))
                if (ShowType == 1)
                    if (flag)
                        helper.SetCellValue("正常");
                    else
                        helper.SetCellValue("异常");

                else if (flag)
                    helper.SetCellValue("√");
                else helper.SetCellValue("×");
        }

        /// <summary>
        /// A key that FindTable cannot locate is skipped without error.
        /// </summary>
        private void SetValues(WordHelper helper, string str, string bookName)
        {
            if (helper.FindTable(bookName))
                helper.SetCellValue(str);
        }

        /// <summary>
        /// Inserts the image file at the given path into the located table, or does nothing if the
        /// table is not found.
        /// </summary>
        private void SetPicture(WordHelper helper, string str, string bookName)
        {
            if (helper.FindTable(bookName))
                helper.SetCellImage(str);
        }

        /// <summary>
        /// 导出报告
        /// </summary>
        public string ExportReportInfo(Dictionary<string, string> dictSource)
        {
            // Names both the template file and the prefix of the saved report.
            string reportBookName = "荧光免疫检测报告单";
            #region

            string exeFileRootPath = System.Windows.Forms.Application.StartupPath;

            WordHelper helper = new WordHelper();
            helper.CreateNewWordDocument(exeFileRootPath + "\\report\\"+reportBookName+".doc");  //根据模版文件创建新的 doc文件

            try
            {
                // Each key names a location in the template, and each value is its text.
                foreach (var key in dictSource.Keys)
                {
                    SetValues(helper, dictSource[key], key);
                }

                SetPicture(helper, imagePath, "picture");
                SetPicture(helper, imagePath2, "检测结果提示");

                if (!Directory.Exists(saveDirectoryPath))
                {
                    Directory.CreateDirectory(saveDirectoryPath);
                }

                // The timestamp has one-second resolution. A second export within the same second
                // reuses the name and replaces the earlier file.
                string filePath = saveDirectoryPath + @"\"+reportBookName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                helper.SaveAs(filePath);

                return filePath;
            }
            finally
            {
                // Runs even when filling or saving throws. The exception still reaches the caller.
                helper.Close();
            }

            #endregion
        }

    }
}
