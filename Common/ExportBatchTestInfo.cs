using System.Collections.Generic;
using System.Data;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 导出到Excel的一个工作表：表名、数据和合并单元格
    /// </summary>
    public class ExportBatchTestInfo
    {
        /// <summary>
        /// 工作表名
        /// </summary>
        public string SheetName;
        /// <summary>
        /// 工作表数据
        /// </summary>
        public DataTable Table;
        /// <summary>
        /// 合并单元格
        /// </summary>
        public List<ExcelMergeInfo> LstExcelMergeInfo;

        /// <summary>
        /// The table and merge list are kept by reference. GetWorksheet enumerates
        /// LstExcelMergeInfo, so it must not be null.
        /// </summary>
        public ExportBatchTestInfo(string sheetName, DataTable table, List<ExcelMergeInfo> lstExcelMergeInfo)
        {
            SheetName = sheetName;
            Table = table;
            LstExcelMergeInfo = lstExcelMergeInfo;
        }
    }
}
