namespace BELTEDEX.Common
{
    /// <summary>
    /// Excel合并单元格信息，行列号从1开始
    /// </summary>
    public class ExcelMergeInfo
    {
        /// <summary>
        /// 合并后单元格的文字
        /// </summary>
        public string Text;
        /// <summary>
        /// 起始行
        /// </summary>
        public int Row1;
        /// <summary>
        /// 起始列
        /// </summary>
        public int Col1;
        /// <summary>
        /// 结束行
        /// </summary>
        public int Row2;
        /// <summary>
        /// 结束列
        /// </summary>
        public int Col2;

        public ExcelMergeInfo(string text, int row1, int col1, int row2, int col2)
        {
            Text = text;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
        }
    }
}
