using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 纵向等分布局：每个参数一条纵坐标轴，各占显示高度的等分，第一个参数在最上面
    /// </summary>
    public class AverageYGraphStyle : IGraphStyle
    {
        /// <summary>
        /// The lists passed in lstAxis and lstSeries are replaced, not added to. Every parameter
        /// gets an axis, whatever its ParamType.
        /// </summary>
        public override List<ParamGraphInfo> GetGraph(PlotModel model, List<ParamGraphData> lstParamGraphData, ref List<Axis> lstAxis, ref List<OxyPlot.Series.Series> lstSeries,
            double strokeThicknessValue, bool isGridline, double plotWaveHeight, List<ParamGraphInfo> lstOrgParams = null)
        {
            lstAxis = new List<Axis>();
            lstSeries = new List<OxyPlot.Series.Series>();
            List<ParamGraphInfo> lstParamsResult = new List<ParamGraphInfo>();

            // With 4 parameters each axis takes 0.25 of the height: the first 0.75..1, the last 0..0.25.
            double height = 1.0 / lstParamGraphData.Count;

            // An empty list makes height infinite, but the loop then adds no axes.
            for (int i = 0; i < lstParamGraphData.Count; i++)
            {
                ParamGraphInfo paramInfo = lstParamGraphData[i].ParamInfo;
                lstParamsResult.Add(paramInfo);

                LinearAxis newAxis = CreateParamAxis(paramInfo, isGridline);
                // Positions are fractions of the plot height counted from the bottom, so index 0
                // gets the top band.
                newAxis.StartPosition = 1 - (i + 1) * height;
                newAxis.EndPosition = 1 - i * height;
                lstAxis.Add(newAxis);
            }

            //绘折线图
            CreateParamLineSeries(model, lstParamGraphData, lstSeries, strokeThicknessValue);
            //绘门限线
            CreateThresholdLineSeries(lstParamGraphData, lstSeries, strokeThicknessValue);

            return lstParamsResult;
        }
    }
}
