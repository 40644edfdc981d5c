using System.Collections.Generic;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 单图层布局：所有参数画在同一区域，每个参数一条占满高度的纵坐标轴，依次向左排开
    /// </summary>
    public class SingleGraphStyle : IGraphStyle
    {
        public override List<ParamGraphInfo> GetGraph(PlotModel model, List<ParamGraphData> lstParamGraphData, ref List<Axis> lstAxis, ref List<OxyPlot.Series.Series> lstSeries,
            double strokeThicknessValue, bool isGridline, double plotWaveHeight, List<ParamGraphInfo> lstOrgParams = null)
        {
            // The caller's lists are replaced rather than appended to, so axes and series from an
            // earlier call are dropped.
            lstAxis = new List<Axis>();
            lstSeries = new List<OxyPlot.Series.Series>();
            List<ParamGraphInfo> lstParamsResult = new List<ParamGraphInfo>();

            for (int i = 0; i < lstParamGraphData.Count; i++)
            {
                ParamGraphInfo paramInfo = lstParamGraphData[i].ParamInfo;
                // Results keep input order, so the i-th parameter matches the axis at tier i.
                lstParamsResult.Add(paramInfo);

                // Every axis spans the full height; tier i puts the i-th axis further left, so the
                // axes stand side by side (ParamsGraphControl.SetOnlyYAxisVisible keeps one).
                LinearAxis newAxis = CreateParamAxis(paramInfo, isGridline);
                newAxis.StartPosition = 0;
                newAxis.EndPosition = 1;
                newAxis.PositionTier = i;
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
