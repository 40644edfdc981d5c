/*
 * Returns the arithmetic mean of all values in lstData, e.g. {2, 4, 9} gives 5.0; an empty list
 * makes LINQ's Average throw InvalidOperationException.
 */
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.BatchData.YGAlgorithm
{
    public class YGAreaAvageAlgorthm : YGAlgorithmInterface
    {
        /// <summary>
        /// 求平均
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public double GetAlgorithmData(List<double> lstData, int count)
        {
            return lstData.Average();
        }
    }
}
