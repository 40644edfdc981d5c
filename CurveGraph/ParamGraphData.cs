using OxyPlot;
using System.Collections.Generic;

namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 曲线参数数据：一个参数的配置及其曲线点
    /// </summary>
    public class ParamGraphData
    {
        #region 成员

        private ParamGraphInfo _ParamInfo;
        /// <summary>
        /// DataPoints and LstDataPoint are two names for this one list.
        /// </summary>
        private List<DataPoint> _DataPoints;
        private List<DataPoint> _DataPoints2;

        #endregion

        #region 构造函数

        /// <summary>
        /// The lists are stored as given, not copied, so later changes by the caller show up in the
        /// next drawing.
        /// </summary>
        public ParamGraphData(ParamGraphInfo paramInfo, List<DataPoint> dataPoints, List<DataPoint> dataPoints2 = null)
        {
            ParamInfo = paramInfo;
            // A null dataPoints is accepted here, but drawing a curve parameter then throws when
            // its points are read.
            DataPoints = dataPoints;
            DataPoints2 = dataPoints2;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 参数配置
        /// </summary>
        public ParamGraphInfo ParamInfo
        {
            get { return _ParamInfo; }
            set { _ParamInfo = value; }
        }

        /// <summary>
        /// 曲线点集合
        /// </summary>
        public List<DataPoint> DataPoints
        {
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }

        /// <summary>
        /// 曲线点集合（同DataPoints）
        /// </summary>
        public List<DataPoint> LstDataPoint
        {
            // Setting this also replaces DataPoints.
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }

        /// <summary>
        /// 第二组曲线点，可为空，接在DataPoints之后画在同一条线上
        /// </summary>
        public List<DataPoint> DataPoints2
        {
            get { return _DataPoints2; }
            set { _DataPoints2 = value; }
        }

        #endregion
    }
}
