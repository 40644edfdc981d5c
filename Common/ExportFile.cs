using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：导出Excel文件(.xlsx)
    /// </summary>
    public static class ExportFile
    {
        /// <summary>
        /// 导出一个数据表和它的原数据表，分两个工作表
        /// </summary>
        /// <param name="title">导出文件标题，也是第一个工作表名</param>
        /// <param name="dt">第一个工作表的数据</param>
        /// <param name="isShowColumnName">是否把列名写为首行</param>
        /// <param name="lstExcelMergeInfo">第一个工作表的合并单元格</param>
        /// <param name="dtOrgData">原数据，写入工作表"原数据"</param>
        /// <param name="isOpenFile">导出后是否打开文件</param>
        /// <returns>用户取消保存时为false</returns>
        public static bool ExportExcel(string title, DataTable dt, bool isShowColumnName, List<ExcelMergeInfo> lstExcelMergeInfo, DataTable dtOrgData, bool isOpenFile)
        {
            // Both sheets share isShowColumnName, and the original-data sheet gets no merged
            // cells.
            List<ExportBatchTestInfo> lstExportBatchTestInfo = new List<ExportBatchTestInfo>();
            lstExportBatchTestInfo.Add(new ExportBatchTestInfo(title, dt, lstExcelMergeInfo));
            lstExportBatchTestInfo.Add(new ExportBatchTestInfo("原数据", dtOrgData, new List<ExcelMergeInfo>()));
            return ExportExcel(title, isShowColumnName, lstExportBatchTestInfo, isOpenFile);
        }

        /// <summary>
        /// 导出多个工作表，每个ExportBatchTestInfo一个工作表
        /// </summary>
        /// <param name="title">导出文件标题，作为默认文件名</param>
        /// <param name="isShowColumnName">是否把列名写为首行</param>
        /// <param name="lstExportBatchTestInfo">工作表列表</param>
        /// <param name="isOpenFile">导出后是否打开文件</param>
        /// <returns>用户取消保存时为false</returns>
        public static bool ExportExcel(string title, bool isShowColumnName, List<ExportBatchTestInfo> lstExportBatchTestInfo, bool isOpenFile)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "导出Excel(*.xlsx)|*.xlsx";
            // The timestamp to the second gives each default name a different value, and the
            // filter supplies the .xlsx extension.
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            string fileName = saveFileDialog.FileName;

            // Create replaces any existing file at this path, and the package is written when the
            // document is disposed.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());
                // Sheet ids start at 1 and rise by one per sheet, in list order.
                uint sheetId = 1;
                foreach (ExportBatchTestInfo info in lstExportBatchTestInfo)
                {
                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = GetWorksheet(info, isShowColumnName);
                    sheets.Append(new Sheet() { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId++, Name = info.SheetName });
                }
                workbookPart.Workbook.Save();
            }

            if (isOpenFile)
            {
                // Opening a file path this way starts the program registered for .xlsx.
                Process.Start(fileName);
            }
            return true;
        }

        /// <summary>
        /// 由数据表和合并单元格生成工作表
        /// </summary>
        private static Worksheet GetWorksheet(ExportBatchTestInfo info, bool isShowColumnName)
        {
            //单元格文字，键为(行,列)，从1开始
            SortedDictionary<int, SortedDictionary<int, string>> cells = new SortedDictionary<int, SortedDictionary<int, string>>();
            // rowIndex is 1-based, so with column names shown the data starts at row 2.
            int rowIndex = 1;
            if (isShowColumnName)
            {
                for (int i = 0; i < info.Table.Columns.Count; i++)
                {
                    SetCellText(cells, rowIndex, i + 1, info.Table.Columns[i].ColumnName);
                }
                rowIndex++;
            }
            foreach (DataRow row in info.Table.Rows)
            {
                for (int i = 0; i < info.Table.Columns.Count; i++)
                {
                    // A null cell gets no entry and is left out of the sheet instead of being
                    // written as empty text.
                    if (row[i] != DBNull.Value)
                    {
                        SetCellText(cells, rowIndex, i + 1, row[i].ToString());
                    }
                }
                rowIndex++;
            }

            MergeCells mergeCells = new MergeCells();
            // Merges are applied after the data, so a merge's Text replaces any data already in
            // its top-left cell.
            foreach (ExcelMergeInfo mergeInfo in info.LstExcelMergeInfo)
            {
                //合并后的文字写在左上角的单元格
                SetCellText(cells, mergeInfo.Row1, mergeInfo.Col1, mergeInfo.Text);
                mergeCells.Append(new MergeCell() { Reference = GetCellReference(mergeInfo.Row1, mergeInfo.Col1) + ":" + GetCellReference(mergeInfo.Row2, mergeInfo.Col2) });
            }

            // Excel expects rows and cells in ascending order, and the sorted dictionaries provide
            // it.
            SheetData sheetData = new SheetData();
            foreach (KeyValuePair<int, SortedDictionary<int, string>> rowCells in cells)
            {
                Row row = new Row() { RowIndex = (uint)rowCells.Key };
                foreach (KeyValuePair<int, string> cell in rowCells.Value)
                {
                    // Inline strings need no shared string table, but every value, numbers
                    // included, is stored as text.
                    row.Append(new Cell()
                    {
                        CellReference = GetCellReference(rowCells.Key, cell.Key),
                        DataType = CellValues.InlineString,
                        InlineString = new InlineString(new Text(cell.Value) { Space = SpaceProcessingModeValues.Preserve })
                    });
                }
                sheetData.Append(row);
            }

            Worksheet worksheet = new Worksheet(sheetData);
            // An empty merge list is left out. When present, it follows sheetData as the schema
            // requires.
            if (mergeCells.HasChildren)
            {
                worksheet.Append(mergeCells);
            }
            return worksheet;
        }

        /// <summary>
        /// A later write to the same cell replaces the earlier text.
        /// </summary>
        private static void SetCellText(SortedDictionary<int, SortedDictionary<int, string>> cells, int row, int col, string text)
        {
            if (!cells.ContainsKey(row))
            {
                cells[row] = new SortedDictionary<int, string>();
            }
            cells[row][col] = text;
        }

        /// <summary>
        /// 单元格名称，如(1,1)为A1，(2,28)为AB2
        /// </summary>
        private static string GetCellReference(int row, int col)
        {
            // Shifting by one before each division maps 26 to Z and 27 to AA. For 28, the steps
            // give B and then A, so AB. A column of 0 or less gives no letters.
            string colName = string.Empty;
            while (col > 0)
            {
                colName = (char)('A' + (col - 1) % 26) + colName;
                col = (col - 1) / 26;
            }
            return colName + row;
        }
    }
}
