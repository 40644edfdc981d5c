/*
 * Builds a stacked layout where each parameter gets its own vertical axis in a slot of the plot
 * height. GetGraph collects the ParamInfo objects and restores saved slots by name through
 * CompareChooseParam. InitPosition then packs energy-type (ParamType 2) parameters from the start
 * of tier 1. It hands every parameter still without a slot to GetNearPosition, which finds the
 * first free gap scanning tier by tier. Pixel sizes are turned into fractions of plotWaveHeight,
 * because OxyPlot axis Start/EndPosition are fractions of the plot area. Finally the shared
 * helpers add line and threshold series keyed to those axes.
 */
using System;
using System.Collections.Generic;
using OxyPlot.Axes;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Series;

namespace BELTEDEX.CurveGraph
{
    public class MultiGraphStyle : IGraphStyle
    {
        public override List<ParamGraphInfo> GetGraph(PlotModel model, List<ParamGraphData> lstParamGraphData, ref List<Axis> lstAxis, ref List<OxyPlot.Series.Series> lstSeries, 
            double strokeThicknessValue, bool isGridline, double plotWaveHeight, List<ParamGraphInfo> lstOrgParams = null)
        {
            // Both ref lists are replaced by new lists, so list objects the caller passed in are
            // left as they were.
            lstAxis = new List<Axis>();
            lstSeries = new List<OxyPlot.Series.Series>();

            List<ParamGraphInfo> lstParamsResult = new List<ParamGraphInfo>();

            // The result holds the same ParamGraphInfo instances as the input, so positions
            // written during layout are also visible through lstParamGraphData.
            for (int i = 0; i < lstParamGraphData.Count; i++)
            {
                ParamGraphInfo paramInfo = lstParamGraphData[i].ParamInfo;
                lstParamsResult.Add(paramInfo);
            }

            #region 配置已更改

            // With lstOrgParams null nothing is copied, and layout starts from each parameter's
            // own Position, which may be null.
            CompareChooseParam(lstOrgParams, lstParamsResult, plotWaveHeight);

            #endregion

            for (int i = 0; i < lstParamsResult.Count; i++)
            {
                ParamGraphInfo paramInfo = lstParamsResult[i];
                // This matches IGraphStyle.CreateParamAxis but adds IntervalLength 15, the tick
                // spacing OxyPlot aims for in device units.
                LinearAxis newAxis = new LinearAxis
                {
                    AxislineColor = paramInfo.ViewColor,
                    TitleColor = paramInfo.ViewColor,
                    TicklineColor = paramInfo.ViewColor,
                    TextColor = paramInfo.ViewColor,  /* 因为图的背景色都是白色 */
                    Position = AxisPosition.Left,
                    Title = paramInfo.Name,
                    TitleFontSize = 10.0,
                    Key = paramInfo.Name,
                    MaximumPadding = 0.1,
                    MinimumPadding = 0.1,
                    AxislineStyle = LineStyle.Solid,
                    IntervalLength = 15,
                };

                if (isGridline)
                {
                    newAxis.MajorGridlineStyle = LineStyle.Solid;
                    newAxis.MinorGridlineStyle = LineStyle.Dot;
                }

                // double.MinValue and double.MaxValue leave the range automatic; any other value
                // fixes that end of the axis.
                if (paramInfo.Minimum != double.MinValue)
                {
                    newAxis.Minimum = paramInfo.Minimum;
                }

                if (paramInfo.Maximum != double.MaxValue)
                {
                    newAxis.Maximum = paramInfo.Maximum;
                }

                // Position is non-null for every parameter here because InitPosition assigns a
                // slot to each one left null.
                newAxis.StartPosition = paramInfo.Position.StartPosition;
                newAxis.EndPosition = paramInfo.Position.EndPosition;
                newAxis.PositionTier = paramInfo.Position.PositionTier;

                lstAxis.Add(newAxis);
            }

            //绘折线图
            CreateParamLineSeries(model, lstParamGraphData, lstSeries, strokeThicknessValue);
            //绘门限线
            CreateThresholdLineSeries(lstParamGraphData, lstSeries, strokeThicknessValue);

            return lstParamsResult;
        }

        /// <summary>
        /// 比较配置是否更改，有更改，则恢复位置
        /// </summary>
        /// <param name="lstOrgParams">原始配置</param>
        /// <param name="lstParamsResult"></param>
        /// <param name="plotWaveHeight">显示界面高度</param>
        private void CompareChooseParam(List<ParamGraphInfo> lstOrgParams, List<ParamGraphInfo> lstParamsResult, double plotWaveHeight)
        {
            // Each parameter whose name appears in the old list takes over that parameter's slot,
            // keeping the earlier layout across a redraw.
            foreach (ParamGraphInfo info in lstParamsResult)
            {
                //查找原来参数设置(重绘时保持原来的参数顺序与选中参数)
                ParamGraphInfo orgParamInfo = FindParamsByName(lstOrgParams, info.Name);

                if (orgParamInfo != null)
                {
                    // This copies the reference, so the new and old ParamGraphInfo share one
                    // YPosition, and later field writes in InitPosition reach both.
                    info.Position = orgParamInfo.Position;
                }
            }

            InitPosition(lstParamsResult, plotWaveHeight);
        }

        /// <summary>
        /// 按名称找参数配置
        /// </summary>
        /// <param name="lstParamConfig"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private ParamGraphInfo FindParamsByName(List<ParamGraphInfo> lstParamConfig, string name)
        {
            if (lstParamConfig != null)
            {
                foreach (ParamGraphInfo paramConfig in lstParamConfig)
                {
                    // string.Equals is ordinal and case-sensitive; the first matching entry wins
                    // when names repeat.
                    if (paramConfig.Name.Equals(name))
                    {
                        return paramConfig;
                    }
                }
            }

            // A null list or no match gives null, which leaves the parameter's current Position
            // untouched.
            return null;
        }

        /// <summary>
        /// 初始化坐标位置
        /// 先放置能量类参数，然后其它参数再分配
        /// </summary>
        /// <param name="lstParamConfigs"></param>
        /// <param name="plotWaveHeight"></param>
        private void InitPosition(List<ParamGraphInfo> lstParamConfigs, double plotWaveHeight)
        {
            // Marks where the energy region ends; every curve slot starts at or after this
            // fraction.
            double flagParamxStartPosition = 0;

            foreach (ParamGraphInfo item in lstParamConfigs)
            {
                // Energy parameters are laid end to end in tier 1, 12 px tall with 3 px gaps. With
                // plotWaveHeight 300 two of them get [0,0.04] and [0.05,0.09], and the region ends
                // at 0.10.
                if (item.ParamType == 2)
                {
                    //按像素设定宽度
                    double flagParamHeight = 12 / plotWaveHeight;
                    // Energy parameters are always re-placed, overwriting any restored slot.
                    if (item.Position == null) item.Position = new YPosition();
                    item.Position.PositionTier = 1;
                    item.Position.StartPosition = flagParamxStartPosition;
                    item.Position.EndPosition = flagParamxStartPosition + flagParamHeight;
                    flagParamxStartPosition = flagParamxStartPosition + flagParamHeight + 3 / plotWaveHeight;
                }
            }

            List<XYPosition> lstXYPosition = new List<XYPosition>();

            // Collects every occupied slot as an obstacle for the gap search.
            foreach (ParamGraphInfo item in lstParamConfigs)
            {
                if (item.Position != null)
                {
                    // A curve parameter whose saved slot starts inside the energy region is
                    // cleared so it gets a new slot later. Energy slots there stay as obstacles,
                    // and every other saved slot is kept as is.
                    if (item.Position.StartPosition < flagParamxStartPosition)
                    {
                        if (item.ParamType != 2)
                        {
                            item.Position = null;
                        }
                        else
                        {
                            lstXYPosition.Add(new XYPosition(item.Name, item.Position.PositionTier, item.Position.StartPosition, item.Position.EndPosition));
                        }

                        continue;
                    }

                    lstXYPosition.Add(new XYPosition(item.Name, item.Position.PositionTier, item.Position.StartPosition, item.Position.EndPosition));
                }
            }

            //排序（按垂直线从上到下排序）
            for (int i = 0; i < lstXYPosition.Count - 1; i++)
            {
                for (int j = i + 1; j < lstXYPosition.Count; j++)
                {
                    // Exchange sort by tier, then by start, so GetNearPosition can compare each
                    // slot with the next one in order.
                    if (lstXYPosition[i].PositionTier > lstXYPosition[j].PositionTier ||
                        (lstXYPosition[i].PositionTier == lstXYPosition[j].PositionTier && lstXYPosition[i].XStartPosition > lstXYPosition[j].XStartPosition))
                    {
                        XYPosition xyPosition = lstXYPosition[i];
                        lstXYPosition[i] = lstXYPosition[j];
                        lstXYPosition[j] = xyPosition;
                    }
                }
            }

            // A zero-width slot at 0 in tier 1 lets the search start at the very beginning of tier
            // 1 when nothing occupies it.
            lstXYPosition.Insert(0, new XYPosition("",1,0,0));

            // Parameters are placed from last to first, so later entries in the list get the
            // earlier free gaps.
            for (int i = lstParamConfigs.Count - 1; i >= 0; i--)
            {
                ParamGraphInfo item = lstParamConfigs[i];

                if (item.Position == null)
                {
                    //按像素设定宽度
                    double width = 100 / plotWaveHeight;
                    // Each slot is 100 px tall. The returned slot is also inserted into
                    // lstXYPosition, so the next parameter treats it as occupied.
                    XYPosition position = GetNearPosition(lstXYPosition, width, flagParamxStartPosition);
                    item.Position = new YPosition();
                    item.Position.PositionTier = position.PositionTier;
                    item.Position.StartPosition = position.XStartPosition;
                    item.Position.EndPosition = position.XEndPosition;
                }
            }
        }

        /// <summary>
        /// Tries a gap 0.01 after each slot in turn. It accepts the gap when the next slot is in
        /// another tier or starts at or after the gap's end. With 300 px, slots [0,0], [0,0.04] and
        /// [0.05,0.09] and region end 0.10, the 0.333-wide slot lands at [0.10,0.433] in tier 1.
        /// </summary>
        private XYPosition GetNearPosition(List<XYPosition> lstXYPosition, double heightPosition, double flagParamxStartPosition)
        {
            int heightTier = 0;
            double xStart = flagParamxStartPosition;
            double xEnd = heightPosition;

            XYPosition sp = new XYPosition("", heightTier, xStart, xEnd);

            for (int i = 0; i < lstXYPosition.Count; i++)
            {
                XYPosition position = lstXYPosition[i];
                heightTier = position.PositionTier;
                // Candidates start 0.01 after the current slot's end, keeping a gap between
                // neighbouring axes.
                xStart = position.XEndPosition + 0.01;  
                xEnd = xStart + heightPosition;

                // A candidate past 1 does not fit in this tier. While the next slot is in the same
                // tier the search moves on; otherwise the candidate moves to the next tier at the
                // energy region's end.
                if (xEnd > 1)
                {
                    if (lstXYPosition.Count > i + 1)
                    {
                        // The next slot is still in this tier: the wrap waits for the tier's last slot.
                        if (lstXYPosition[i + 1].PositionTier == position.PositionTier) continue;
                        heightTier = position.PositionTier + 1;
                        xStart = flagParamxStartPosition;
                        xEnd = xStart + heightPosition;
                    }
                    else
                    {
                        // Past the last slot a new tier is appended. Following the 300 px example,
                        // a slot ending at 0.776 pushes the next one to [0.10,0.433] in the next
                        // tier.
                        sp.PositionTier = position.PositionTier + 1;
                        sp.XStartPosition = flagParamxStartPosition;
                        sp.XEndPosition = sp.XStartPosition + heightPosition;
                        lstXYPosition.Add(sp);

                        break;
                    }
                }

                if (lstXYPosition.Count > i + 1)
                {
                    XYPosition nextPosition = lstXYPosition[i + 1];

                    // The candidate overlaps the next slot in its tier, so the search moves to the
                    // gap after that slot.
                    if (nextPosition.PositionTier == heightTier && nextPosition.XStartPosition < xEnd)
                    {
                        continue;
                    }
                    else
                    {
                        sp.PositionTier = heightTier;
                        sp.XStartPosition = xStart;
                        sp.XEndPosition = xEnd;
                        // Inserting right after slot i keeps the list ordered by tier and start
                        // for the next call.
                        lstXYPosition.Insert(i+1,sp);

                        break;
                    }
                }
                else
                {
                    sp.PositionTier = heightTier;
                    sp.XStartPosition = xStart;
                    sp.XEndPosition = xEnd;
                    lstXYPosition.Insert(i+1, sp);

                    break;
                }
            }

            // The list always holds at least the zero-width start slot, so the loop ends by one of
            // the breaks that set and store sp.
            return sp;
        }
    }

    /// <summary>
    /// Flat copy of a slot used only while laying out; the search mutates one instance and then
    /// stores it in the list.
    /// </summary>
    public class XYPosition
    {
        public string Name;
        public int PositionTier;
        public double XStartPosition;
        public double XEndPosition;

        public XYPosition(string name, int positionTier, double xStartPosition, double xEndPosition) 
        {
            Name = name;
            PositionTier = positionTier;
            XStartPosition = xStartPosition;
            XEndPosition = xEndPosition;
        }
    }
}
