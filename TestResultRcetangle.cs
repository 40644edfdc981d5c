namespace BELTEDEX
{
    /// <summary>
    /// 结果位置图中的一行：三个区间 x1..x2、x2..x3、x3..x4 和检测结果值
    /// </summary>
    public class TestResultRcetangle
    {
        /// <summary>
        /// 第一个区间的下限
        /// </summary>
        public double x1;

        /// <summary>
        /// 第一个区间的上限，第二个区间的下限
        /// </summary>
        public double x2;

        /// <summary>
        /// 第二个区间的上限，第三个区间的下限
        /// </summary>
        public double x3;

        /// <summary>
        /// 第三个区间的上限
        /// </summary>
        public double x4;

        /// <summary>
        /// 检测结果值
        /// </summary>
        public double TestResultValue;
    }
}
