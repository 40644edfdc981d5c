/*
 * Base graph style that turns parameter data into OxyPlot axes and series. A caller passes a list
 * of ParamGraphData, and each entry's ParamInfo supplies the color, name and range. Subclasses
 * override GetGraph to build the full axis and series lists. They reuse the two helpers here,
 * which only append to the series list they are given. Line and threshold series are tied to their
 * vertical axis by using the parameter name as the axis key. So an axis whose Key is that name
 * must exist for them to plot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot.Axes;
using System.Windows.Forms;
using OxyPlot;
using System.Drawing;
using OxyPlot.Series;

namespace BELTEDEX.CurveGraph
{
    public class IGraphStyle
    {
        /// <summary>
        /// 是否垂直等比显示，由ParamsGraphControl.ReloadCurve设置
        /// </summary>
        public bool IsGDVertical = true;
        /// <summary>
        /// 是否水平等比显示，由ParamsGraphControl.ReloadCurve设置
        /// </summary>
        public bool IsGDHorizontal = false;
        /// <summary>
        /// 当通过鼠标改变曲线数值时发生
        /// </summary>
        public event ParamsGraphControl.PlotChangePointHandle PlotChangePoint;

        /// <summary>
        /// 基本函数(带参数原配置）
        /// </summary>
        /// <param name="lstParamGraphData">需要画图的数据集合</param>
        /// <param name="lstAxis">坐标轴</param>
        /// <param name="lstSeries">折线图数据</param>
        /// <returns></returns>
        /// 
        /// <param name="plotWaveHeight">显示界面高度</param>
        public virtual List<ParamGraphInfo> GetGraph(PlotModel model, List<ParamGraphData> lstParamGraphData, ref List<Axis> lstAxis,
            ref List<OxyPlot.Series.Series> lstSeries, double strokeThicknessValue, bool isGridline, double plotWaveHeight,List<ParamGraphInfo> lstOrgParams=null)
        {
            // The base version builds nothing and returns null, so a usable result only comes from
            // an override such as MultiGraphStyle.GetGraph.
            return null;
        }

        /// <summary>
        /// 生成参数的纵坐标轴（颜色、标题、键与参数一致，位置由调用者设定）
        /// </summary>
        /// <param name="paramInfo">参数配置</param>
        /// <param name="isGridline">是否包含网格线</param>
        protected LinearAxis CreateParamAxis(ParamGraphInfo paramInfo, bool isGridline)
        {
            // The axis is placed on the left with default extent; callers set StartPosition,
            // EndPosition and PositionTier afterwards. Key equals the parameter name so that
            // series with the same YAxisKey draw against it.
            LinearAxis newAxis = new LinearAxis
            {
                AxislineColor = paramInfo.ViewColor,
                TitleColor = paramInfo.ViewColor,
                TicklineColor = paramInfo.ViewColor,
                TextColor = paramInfo.ViewColor,
                Position = AxisPosition.Left,
                Title = paramInfo.Name,
                TitleFontSize = 10.0,
                Key = paramInfo.Name,
                MaximumPadding = 0.1,
                MinimumPadding = 0.1,
                AxislineStyle = LineStyle.Solid,
            };

            // Major gridlines are solid and minor gridlines dotted; without isGridline the axis
            // keeps OxyPlot's default of no gridlines.
            if (isGridline)
            {
                newAxis.MajorGridlineStyle = LineStyle.Solid;
                newAxis.MinorGridlineStyle = LineStyle.Dot;
            }

            // double.MinValue / double.MaxValue mean the range follows the data.
            if (paramInfo.Minimum != double.MinValue)
            {
                newAxis.Minimum = paramInfo.Minimum;
            }

            if (paramInfo.Maximum != double.MaxValue)
            {
                newAxis.Maximum = paramInfo.Maximum;
            }

            return newAxis;
        }
        /// <summary>
        /// 绘折线数据
        /// 调用者：DataRecordingView.cs
        /// </summary>
        public void CreateParamLineSeries(PlotModel model, List<ParamGraphData> lstParamGraphData, List<OxyPlot.Series.Series> lstSeries, double strokeThicknessValue)
        {
            // Each curve parameter yields one LineSeries, appended in list order, so series order
            // follows lstParamGraphData.
            for (int i = 0; i < lstParamGraphData.Count; i++)
            {
                ParamGraphData paramData = lstParamGraphData[i];
                ParamGraphInfo paramInfo = paramData.ParamInfo;
                // Only ParamType 0 (curve) parameters get a line; type 2 and any other value add
                // nothing here.
                if (paramInfo.ParamType == 0)
                {
                    LineSeries newLineSeries = new LineSeries()
                    {
                        Color = paramInfo.ViewColor,
                        YAxisKey = paramInfo.Name,
                        XAxisKey = "xAxis",
                        StrokeThickness = strokeThicknessValue,      //线条粗细
                        InterpolationAlgorithm = null,
                        LineStyle = LineStyle.Solid,
                        MarkerType = MarkerType.None,   //点类型
                    };

                    //去掉重复数据
                    List<DataPoint> rstList = paramData.DataPoints.Distinct().ToList();

                    // Distinct compares whole DataPoint values, so only points with equal X and Y
                    // are dropped and the first occurrence keeps its place, e.g. (0,1),(1,2),(0,1)
                    // becomes (0,1),(1,2).
                    for (int j = 0; j < rstList.Count; j++)
                    {
                        newLineSeries.Points.Add(rstList[j]);
                    }

                    // DataPoints2 is appended after the deduplicated points without deduplication,
                    // so the line runs on from the last point of DataPoints into the first of
                    // DataPoints2.
                    if (paramData.DataPoints2 != null)
                    {
                        for (int j = 0; j < paramData.DataPoints2.Count; j++)
                        {
                            newLineSeries.Points.Add(paramData.DataPoints2[j]);
                        }
                    }

                    //Save the series into the collection
                    lstSeries.Add(newLineSeries);
                }
            }
        }

        /// <summary>
        /// 绘门限线
        /// 调用者：DataRecordingView.cs
        /// </summary>
        public void CreateThresholdLineSeries(List<ParamGraphData> lstParamGraphData, List<OxyPlot.Series.Series> lstSeries, double strokeThicknessValue)
        {
            // Each threshold of each curve parameter becomes its own two-point series drawn
            // against that parameter's axis.
            for (int i = 0; i < lstParamGraphData.Count; i++)
            {
                ParamGraphData paramData = lstParamGraphData[i];
                ParamGraphInfo paramInfo = paramData.ParamInfo;

                if (paramInfo.ParamType == 0)
                {
                    List<ThresholdStruct> lstThresholdStruct = paramInfo.LstThresholdStruct;

                    // The null check matters because ParamGraphInfo's constructor stores null when
                    // no threshold list is passed.
                    if (lstThresholdStruct != null && lstThresholdStruct.Count > 0)
                    {
                        foreach (ThresholdStruct item in lstThresholdStruct)
                        {
                            // A horizontal line at ThresholdValue with fixed width 2.0 and the
                            // threshold's own color.
                            LineSeries newLineSeries = new LineSeries()
                            {
                                Color = item.ThresholdColor,
                                YAxisKey = paramInfo.Name,
                                XAxisKey = "xAxis",
                                StrokeThickness = 2.0,
                                InterpolationAlgorithm = null,
                                LineStyle = LineStyle.Solid,
                            };

                            // The segment spans from the absolute X of the last data point back to
                            // 0. For example, a last point at X = -50 with threshold 3 gives
                            // points (50,3) and (0,3).
                            if (paramData.DataPoints.Count > 0 && paramData.DataPoints is List<DataPoint>)
                            {
                                /* 柱状图有负值，最小值取0 */
                                newLineSeries.Points.Add(new DataPoint(Math.Abs(paramData.DataPoints[paramData.DataPoints.Count - 1].X), item.ThresholdValue));
                                newLineSeries.Points.Add(new DataPoint(0.0, item.ThresholdValue));
                            }

                            // The series is added even when no points were set, for example with
                            // empty data, so it then draws nothing.
                            lstSeries.Add(newLineSeries);
                        }
                    }
                }
            }
        }
    }
}
