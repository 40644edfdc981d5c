using System.Collections.Generic;

namespace BELTEDEX.BatchData.YGAlgorithm
{
    /// <summary>
    /// 由峰区间内的数据求峰值的算法接口
    /// </summary>
    public interface YGAlgorithmInterface
    {
        /// <summary>
        /// 求峰值
        /// </summary>
        /// <param name="lstData">峰附近取出的数据</param>
        /// <param name="count">取峰的点个数</param>
        double GetAlgorithmData(List<double> lstData, int count);
    }
}
