using System.Collections.Generic;
using OxyPlot;

namespace BELTEDEX.BatchData
{
    /// <summary>
    /// 默认的X位置
    /// </summary>
    public class DefaultXPostion
    {
        /// <summary>
        /// 默认X位置的点列表
        /// </summary>
        public static List<List<DataPoint>> lstDefaultXPostions = new List<List<DataPoint>>();
    }
}
