/*
 * A Windows Forms user control that plots parameter curves against one shared X axis. It draws a
 * vertical cursor line with a value label for each curve and turns left-button drags into X-axis
 * zooms. Init builds a fresh PlotModel with a bottom X axis and a hidden right Y axis keyed "bb",
 * and hooks the model's mouse and Updated events. ReloadCurve calls Init, lets the graph style for
 * the current layout mode produce axes and series, and rebuilds the name map that value labels
 * read. The mouse handlers share _startx and _endx, where double.MinValue means no drag is in
 * progress. The designer setup never assigns plotWave.Model, so Init or ReloadCurve must run
 * before any other member touches the plot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.WindowsForms;
using OxyPlot.Series;

namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 实现对象：曲线参数值控件
    /// </summary>
    public class ParamsGraphControl : UserControl
    {
        /// <summary>
        /// 点击曲线区域事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="index"></param>
        public delegate void PlotMouseClickHandle(object sender, double index);
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="index"></param>
        public delegate void PlotMouseMoveHandle(object sender, double index);
        /// <summary>
        /// 曲线显示范围发生变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        public delegate void PlotViewAreaChangeHandle(object sender, double startIndex, double endIndex);
        /// <summary>
        /// 当通过鼠标改变曲线数值发生
        /// </summary>
        /// <param name="lstDataPoint"></param>
        public delegate void PlotChangePointHandle(List<OxyPlot.DataPoint> lstDataPoint);

        

        /// <summary>
        /// 曲线区域背景颜色
        /// </summary>
        private Color _PlotAreaBackgroundColor = Color.White;
        /// <summary>
        /// The setter only stores the colour. It is read when Init builds a model, so a change
        /// shows after the next Init or ReloadCurve.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改曲线显示区域的颜色")]
        public Color PlotAreaBackgroundColor
        {
            get
            {
                return _PlotAreaBackgroundColor;
            }
            set
            {
                _PlotAreaBackgroundColor = value;
            }
        }

        /// <summary>
        /// Converts the stored colour to an opaque OxyColor, so any alpha set on the Color is
        /// dropped.
        /// </summary>
        private OxyColor PlotAreaBackgroundOxyColor
        {
            get
            {
                return OxyColor.FromRgb(_PlotAreaBackgroundColor.R,
                    _PlotAreaBackgroundColor.G, _PlotAreaBackgroundColor.B);
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        private Color _BackgroundColor = Color.White;
        /// <summary>
        /// Like PlotAreaBackgroundColor, this is applied only when Init builds a model. Its inverse
        /// also becomes the colour of the X axis line, ticks and text.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改曲线背景的颜色")]
        public Color BackgroundColor
        {
            get
            {
                return _BackgroundColor;
            }
            set
            {
                _BackgroundColor = value;
            }
        }

        /// <summary>
        /// Opaque conversion; the alpha channel of _BackgroundColor is ignored.
        /// </summary>
        private OxyColor BackgroundOxyColor
        {
            get
            {
                return OxyColor.FromRgb(_BackgroundColor.R,
                   _BackgroundColor.G, _BackgroundColor.B);
            }
        }

        /// <summary>
        /// 是否包含网格线
        /// </summary>
        private bool _IsGridline = false;
        /// <summary>
        /// In Init, true switches both X-axis gridline styles to Dot. The flag is also handed to
        /// the graph style on every ReloadCurve.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改曲线是否包含网格线")]
        public bool IsGridline
        {
            get
            {
                return _IsGridline;
            }
            set
            {
                _IsGridline = value;
            }
        }

        /// <summary>
        /// 线条粗细
        /// </summary>
        private double _StrokeThicknessValue = 0.2;
        /// <summary>
        /// Only passed to the graph style in ReloadCurve, so a new thickness appears after the next
        /// reload.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改曲线线条的粗细")]
        public double StrokeThicknessValue
        {
            get
            {
                return _StrokeThicknessValue;
            }
            set
            {
                _StrokeThicknessValue = value;
            }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        private int _DecimalPlace = 3;
        /// <summary>
        /// Feeds _defaultFormat, which is read each time a value label is built. For example, 3
        /// gives "F3", so 1.23456 shows as "1.235".
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改参数数值的显示位数")]
        public int DecimalPlace
        {
            get
            {
                return _DecimalPlace;
            }
            set
            {
                _DecimalPlace = value;
            }
        }

        /// <summary>
        /// 数值显示格式
        /// </summary>
        private string _defaultFormat
        {
            // Builds a standard fixed-point format string from DecimalPlace. For example, 2 gives
            // "F2".
            get
            {
                return string.Format("F{0}", _DecimalPlace);
            }
        }

        /// <summary>
        /// 是否默认鼠标跟随绘制线
        /// </summary>
        private bool _IsMouseFollow = false;
        /// <summary>
        /// When true, and sync mode is off, moving the mouse without a drag moves the cursor line
        /// and its value labels to the pointer.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改是否默认鼠标跟随绘制线")]
        public bool IsMouseFollow
        {
            get
            {
                return _IsMouseFollow;
            }
            set
            {
                _IsMouseFollow = value;
            }
        }

        /// <summary>
        /// 最小缩放值，当鼠标移动量达到此值是才产生缩放
        /// </summary>
        private double _MinZoomValue = 0.005;
        /// <summary>
        /// Compared with the drag length in X-axis data units, not pixels. A drag of this length or
        /// less changes no zoom.
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改最小绽放值")]
        public double MinZoomValue
        {
            get
            {
                return _MinZoomValue;
            }
            set
            {
                _MinZoomValue = value;
            }
        }

        /// <summary>
        /// When false, DawerLine draws only the vertical cursor line and no value labels.
        /// </summary>
        private bool IsMarkValue = true;

        //记录当前显示的曲线数值索引.当此值为-1时表示显示所有数值,当大于等于0时显示相应的数值
        public int CurrentViewValueIndex = -1;
        //绽放时是否产生自动绽放
        public bool IsAutoZoom = true;
        /// <summary>
        /// Copied into the graph style at the start of each ReloadCurve, together with
        /// IsGDHorizontal below.
        /// </summary>
        public bool IsGDVertical = true;
        public bool IsGDHorizontal = false;

        /// <summary>
        /// 当点击控件时发生
        /// </summary>
        [Category("自定义事件"), Description("当点击控件时发生")]
        public event PlotMouseClickHandle PlotMouseClick;
        /// <summary>
        /// 当鼠标在控件上移动时发生
        /// </summary>
        [Category("自定义事件"), Description("当鼠标在控件上移动时发生")]
        public event PlotMouseMoveHandle PlotMouseMove;
        /// <summary>
        /// 当曲线显示区域发生改变时发生
        /// </summary>
        [Category("自定义事件"), Description("当曲线显示区域发生改变时发生")]
        public event PlotViewAreaChangeHandle PlotViewAreaChange;
        /// <summary>
        /// 当鼠标手动曲线点改变时发生
        /// </summary>
        [Category("自定义事件"), Description("当鼠标手动曲线点改变时发生")]
        public event PlotChangePointHandle PlotChangePoint;

        //同步模式
        private bool _isSycMode = false;
        //鼠标落下开始位置
        private double _startx = double.MinValue;
        //鼠标拖动结束位置
        private double _endx = double.MinValue;

        //当前鼠标显示的标示唯一线条
        private LineAnnotation _mouseLineAnnotation;
        //当前鼠标移动的标示线
        private LineAnnotation _mouseMoveLineAnnotation;
        //文字显示附加文字
        private List<TextAnnotation> _currentMarkTextLst = new List<TextAnnotation>();

        //当前的显示模式
        private EnLayoutMode _currentLayoutMode = EnLayoutMode.AverageYGraphStyle;

        //最大X值
        private int _MaxX = 0;

        //当前显示的曲线参数
        private List<ParamGraphInfo> _currentLstParamGraphInfo = null;
        //参数映射表
        private Dictionary<string, ParamGraphInfo> _dictParamGraphInfo = new Dictionary<string, ParamGraphInfo>();

        //当前值颜色
        private OxyColor _valueColor;

        /// <summary>
        /// Owns the context menu strip, which Dispose releases through it.
        /// </summary>
        private IContainer components = null;
        public PlotView plotWave;
        /// <summary>
        /// Detached on every model mouse move and reattached on every model mouse down. The menu is
        /// therefore only present when no move has come since the last press, so a right-button
        /// drag does not pop it up.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Click handlers for these three items are wired in InitializeComponent and act on every
        /// axis of the current model.
        /// </summary>
        private ToolStripMenuItem menuRecover;
        private ToolStripMenuItem menuZoomUp;
        private ToolStripMenuItem menuZoomDowm;

        /// <summary>
        /// 默认构造
        /// </summary>
        public ParamsGraphControl()
        {
            // Creates only the controls. No PlotModel exists until Init or ReloadCurve runs.
            InitializeComponent();
            
        }
        /// <summary>
        /// 曲线控件初始化
        /// </summary>
        /// <param name="plotAreaBackgroundColor">曲线显示区域的颜色</param>
        /// <param name="backgroundColor">曲线背景的颜色</param>
        /// <param name="isGridline">是否包含网格线</param>
        /// <param name="strokeThicknessValue">曲线线条的粗细</param>
        /// <param name="decimalPlace">参数数值的显示位数</param>
        public void Init(Color plotAreaBackgroundColor, Color backgroundColor, bool isGridline, double strokeThicknessValue, int decimalPlace)
        {
            // These setters only store values. Init below applies the colours and the gridline
            // flag, thickness takes effect on the next ReloadCurve, and the decimal count applies
            // to the next value label.
            PlotAreaBackgroundColor = plotAreaBackgroundColor;
            BackgroundColor = backgroundColor;
            IsGridline = isGridline;
            StrokeThicknessValue = strokeThicknessValue;
            DecimalPlace = decimalPlace;

            Init();
        }

        /// <summary>
        /// 曲线控件初始化
        /// </summary>
        public void Init()
        {
            //曲线区域初始化
            PlotModel plotModel = new PlotModel()
            {
                Legends = { new OxyPlot.Legends.Legend { LegendSymbolLength = 40 } },
                PlotAreaBackground = OxyColors.White,
                PlotAreaBorderThickness = new OxyThickness(0, 0, 0, 1)
            };

            //横坐标轴
            LinearAxis xLinearAxis = new LinearAxis
            {
                Position = AxisPosition.Bottom,
                Key = "xAxis",
                IsZoomEnabled = true,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot
            };
            // Replaces the White set in the initializer with the configured plot-area colour.
            plotModel.PlotAreaBackground = PlotAreaBackgroundOxyColor;
            plotModel.Background = BackgroundOxyColor;
            // The major style starts as Solid; this makes both major and minor X gridlines dotted.
            if (IsGridline)
            {
                xLinearAxis.MajorGridlineStyle = LineStyle.Dot; xLinearAxis.MinorGridlineStyle = LineStyle.Dot;
            }
            // Value labels and area-mark text use the inverse of the plot-area colour so they
            // contrast with it. For example, a white area gives black text.
            _valueColor = GetViewColor(plotModel.PlotAreaBackground);
            // X-axis line, title, ticks and labels are drawn in the inverse of the outer
            // background.
            OxyColor viewColor = GetViewColor(plotModel.Background);
            xLinearAxis.AxislineColor = viewColor;
            xLinearAxis.TitleColor = viewColor;
            xLinearAxis.TicklineColor = viewColor;
            xLinearAxis.TextColor = viewColor;
            // The X axis is added first, so it sits at Axes[0], which SetOnlyYAxisVisible relies
            // on when it starts at index 1.
            plotModel.Axes.Add(xLinearAxis);

            //纵坐标轴
            LinearAxis yLinearAxis = new LinearAxis
            {
                Position = AxisPosition.Right,
                IsZoomEnabled = false,
                StartPosition = 0,
                EndPosition = 1,
                MajorGridlineStyle = LineStyle.Solid,
                MinorGridlineStyle = LineStyle.Dot,
                TickStyle = OxyPlot.Axes.TickStyle.None,
                IsAxisVisible = false,
                Key = "bb"
            };

            // Hidden, non-zoomable axis spanning the full plot height. AddMarkArea keys its
            // rectangles to "bb" and sets no Y limits, so area marks cover the whole height
            // whatever the data axes are.
            plotModel.Axes.Add(yLinearAxis);
            
            
            //添加鼠标事件
            plotModel.MouseDown += model_MouseDown;
            // These handlers belong to this model only. Each Init creates a new model, so the
            // handlers on the previous one no longer affect the view.
            plotModel.MouseMove += model_MouseMove;
            plotModel.MouseUp += model_MouseUp;
            // Updated is raised after each model update. model_Updated turns the visible X range
            // into integer bounds for PlotViewAreaChange.
            plotModel.Updated += model_Updated;

            // Assigning the new model discards all series, axes, cursor lines and marks of the
            // previous one. _mouseLineAnnotation still points at the old line, which is why
            // DawerLine checks Contains.
            plotModel.InvalidatePlot(true);
            this.plotWave.Model = plotModel;
        }

        /// <summary>
        /// 鼠标落下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void model_MouseDown(object sender, OxyMouseDownEventArgs e)
        {
            // DefaultXAxis is resolved only when the model updates, so presses before that are
            // ignored.
            if (plotWave.Model.DefaultXAxis != null)
            {
                if (e.ChangedButton == OxyMouseButton.Left)
                {
                    // Converts the pixel position to an X data value. For example, a press 40%
                    // across a 0..100 axis gives 40.
                    _startx = plotWave.Model.DefaultXAxis.InverseTransform(e.Position.X, e.Position.Y, plotWave.Model.DefaultYAxis).X;

                    // Listeners receive the model as sender and are notified before the cursor
                    // line moves.
                    if (PlotMouseClick != null)
                    {
                        PlotMouseClick(plotWave.Model, _startx);
                    }
                    // A left press both starts a possible drag (via _startx) and moves the cursor
                    // to the pressed X.
                    DawerLine(_startx);
                }
                // Runs for any button, undoing the detach done in model_MouseMove.
                plotWave.ContextMenuStrip = contextMenuStrip1;
            }
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="index"></param>
        private void DawerLine(double index)
        {
            if (_mouseLineAnnotation != null)
            {
                // Same X as the current cursor on this model: nothing is rebuilt, so repeated sync
                // calls at one position are cheap.
                if (index == _mouseLineAnnotation.X && plotWave.Model.Annotations.Contains(_mouseLineAnnotation)) return;
                // After Init the old line belongs to the discarded model, so Contains is false and
                // a new line is built on the current model.
                if (plotWave.Model.Annotations.Contains(_mouseLineAnnotation))
                {
                    plotWave.Model.Annotations.Remove(_mouseLineAnnotation);
                }
            }
            // ClipByYAxis false lets the line span the whole plot height instead of one Y axis's
            // band.
            _mouseLineAnnotation = new LineAnnotation { ClipByYAxis = false, Type = LineAnnotationType.Vertical, X = index };
            plotWave.Model.Annotations.Add(_mouseLineAnnotation);

            // Old labels are removed before new ones are built, so at most one label set is shown
            // for each cursor position.
            foreach (TextAnnotation ta in _currentMarkTextLst)
            {
                if (plotWave.Model.Annotations.Contains(ta))
                {
                    plotWave.Model.Annotations.Remove(ta);
                }
            }
            _currentMarkTextLst.Clear();

            // Counts only LineSeries, in series order. CurrentViewValueIndex -1 labels every one;
            // 1, for example, labels only the second LineSeries.
            int lineSeriesIndex = -1;
            foreach (Series series in plotWave.Model.Series)
            {
                if (series is LineSeries)
                {
                    lineSeriesIndex++;
                    if (CurrentViewValueIndex != -1 && CurrentViewValueIndex != lineSeriesIndex) continue;

                    LineSeries ls = series as LineSeries;
                    // Hidden series get no label, but they still advance lineSeriesIndex, so
                    // positions keep matching CurrentViewValueIndex.
                    if (ls.IsVisible)
                    {
                        // YAxisKey (the parameter name) is the lookup name; when nothing matches,
                        // the value is shown as a plain number.
                        ParamGraphInfo paramGraphInfo = GetParamGraphInfoByName(ls.YAxisKey);

                        // The index comes from the first LineSeries with this YAxisKey, so the
                        // bound check below guards the case where that list is longer than
                        // ls.Points.
                        int subIndex = GetDataPointIndexByIndex(ls.YAxisKey, index);

                        // -1 means no point applies: the cursor is left of the first point, more
                        // than one X unit past the last, or the series is empty.
                        if (subIndex != -1)
                        {
                            if (subIndex < ls.Points.Count)
                            {

                                // Uses the point at or left of the cursor, with no interpolation
                                // between neighbours.
                                DataPoint pointInfo = ls.Points[subIndex];
                                if (IsMarkValue)
                                {
                                    //绘制对应曲线的值
                                    DataPoint datapoint = new DataPoint(index, (pointInfo.Y - (ls.MaxY - ls.MinY) * 0.1));
                                    // Defaults to the plain number; a description for the exact
                                    // value replaces it below.
                                    string value = pointInfo.Y.ToString(_defaultFormat);
                                    if (paramGraphInfo != null)
                                    {
                                        value = GetViewValue(pointInfo.Y, paramGraphInfo.DictDescription);
                                    }
                                    // X always shows three decimals whatever DecimalPlace is. For
                                    // example, X 12.5 and Y 20 with DecimalPlace 3 give "X:12.500"
                                    // and "Y:20.000" on two lines.
                                    string text = string.Format("X:{0}\n{1}:{2}", pointInfo.X.ToString("f3"), "Y", value);
                                    // The label shares the series' YAxisKey, so its Y position
                                    // maps through the same axis as the curve.
                                    TextAnnotation textAnnotation = new TextAnnotation
                                    {
                                        Text = text,
                                        TextPosition = datapoint,
                                        YAxisKey = ls.YAxisKey,
                                        StrokeThickness = 0,
                                        TextColor=_valueColor,
                                        FontSize=10.5
                                    };
                                    plotWave.Model.Annotations.Add(textAnnotation);
                                    _currentMarkTextLst.Add(textAnnotation);
                                }
                            }
                        }
                    }
                }
            }
            // false redraws without re-reading series data, since only annotations changed.
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 获取值对应的描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dictDescription"></param>
        /// <returns></returns>
        private string GetViewValue(double value, Dictionary<double, string> dictDescription)
        {
            // The lookup uses an exact double key. With {1: "On"}, the value 1.0 shows "On", while
            // 1.0001 shows "1.000" at three decimals. A null dictionary throws inside the try and
            // falls through to formatting.
            try
            {
                if (dictDescription.ContainsKey(value))
                {
                    return dictDescription[value];
                }
            }
            catch
            {
            }
            return value.ToString(_defaultFormat);
        }

        /// <summary>
        /// 名称对应的曲线信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private ParamGraphInfo GetParamGraphInfoByName(string name)
        {
            // Returning null makes DawerLine fall back to the plain formatted number.
            if (_dictParamGraphInfo.ContainsKey(name)) return _dictParamGraphInfo[name];
            else return null;

        }

        /// <summary>
        /// 寻找指定位置在曲线点列表中的索引
        /// </summary>
        /// <param name="yAxisKey"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private int GetDataPointIndexByIndex(string yAxisKey, double index)
        {
            // Stops at the first LineSeries whose YAxisKey equals the key, so later series sharing
            // a key are never searched.
            foreach (Series series in plotWave.Model.Series)
            {
                if (series is LineSeries && (series as LineSeries).YAxisKey == yAxisKey)
                {
                    LineSeries ls = series as LineSeries;

                    // The search assumes the points are ordered by ascending X.
                    return BinarySearch(ls.Points, index);

                }
            }
            // Reached only when the model holds no LineSeries with this key.
            return 0;
        }


        /// <summary>
        /// 二分法查找对应的点在列表中的位置
        /// </summary>
        /// <param name="lstDataPoint"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private int BinarySearch(List<DataPoint> lstDataPoint, double index)
        {
            // Returns the index of the last point whose X is at most index, allowing up to one X
            // unit past the last point. With X = [0, 2, 4, 6]: index 3 gives 1, 6.8 gives 3, and
            // 7.5 gives -1. An empty list gives -1.
            int low = 0;
            int high = lstDataPoint.Count - 1;
            if (lstDataPoint.Count > 0 && index >= lstDataPoint[high].X)
            {
                // The tolerance is one X unit. With a last X of 6, any index from 6 to 7 selects
                // the last point.
                if (index > lstDataPoint[high].X + 1)
                {
                    return -1;
                }
                else
                {
                    return high;
                }

            }
            else
            {
                while (low < high)
                {
                    int mid = (low + high) / 2;
                    // mid is always below high inside the loop, so mid + 1 never passes the last
                    // element.
                    if (lstDataPoint[mid].X <= index && lstDataPoint[mid + 1].X > index)
                    {
                        return mid;
                    }

                    // The answer lies right of mid when index reaches the next point's X.
                    if (index >= lstDataPoint[mid + 1].X)
                    {
                        low = mid + 1;
                    }
                    else
                    {
                        // high only moves to a mid whose X exceeds index, so index stays below
                        // X[high] throughout the loop.
                        high = mid;
                    }
                }
                // Reached when index lies left of the first point, for example -0.5 with X
                // starting at 0.
                return -1;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void model_MouseMove(object sender, OxyMouseEventArgs e)
        {
            // Clears the context menu on each move; model_MouseDown restores it.
            plotWave.ContextMenuStrip = null;

            if (plotWave.Model.DefaultXAxis != null)
            {
                // _endx is updated on every move, with or without a drag.
                _endx = plotWave.Model.DefaultXAxis.InverseTransform(e.Position.X, e.Position.Y, plotWave.Model.DefaultYAxis).X;
                // A drag is in progress only between a left press, which sets _startx, and
                // model_MouseUp, which resets it.
                if (_startx != double.MinValue)
                {
                    // The drag line is created on the first drag move, moved on later ones, and
                    // removed in model_MouseUp.
                    if (_mouseMoveLineAnnotation == null)
                    {
                        _mouseMoveLineAnnotation = new LineAnnotation { ClipByYAxis = false, Type = LineAnnotationType.Vertical, X = _endx };
                        plotWave.Model.Annotations.Add(_mouseMoveLineAnnotation);
                    }
                    _mouseMoveLineAnnotation.X = _endx;
                    plotWave.Model.InvalidatePlot(false);
                    
                }
                else
                {
                    // In sync mode the host drives the cursor through UpdateSycIndex, so following
                    // the pointer is suppressed.
                    if (IsMouseFollow && !_isSycMode)
                    {
                        DawerLine(_endx);
                    }
                }

                // Raised on every move, drag or not, with the X data value under the pointer.
                if (PlotMouseMove != null)
                {
                    PlotMouseMove(plotWave.Model, _endx);
                }
            }

        }

        /// <summary>
        /// 鼠标放起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void model_MouseUp(object sender, OxyMouseEventArgs e)
        {
            try
            {
                // Zooming needs both a left press and at least one move afterwards; otherwise only
                // the cleanup below runs.
                if (_startx != double.MinValue)
                {
                    if (_endx != double.MinValue)
                    {
                        // Drags not longer than MinZoomValue in data units leave the view
                        // unchanged.
                        if (Math.Abs(_startx - _endx) > MinZoomValue)
                        {

                            // A left-to-right drag zooms into the dragged span. For example,
                            // dragging from 20 to 40 shows 20..40.
                            if (_startx < _endx)
                            {

                                if (IsAutoZoom)
                                {
                                    plotWave.Model.DefaultXAxis.Zoom(Math.Min(_startx, _endx), Math.Max(_startx, _endx));
                                }

                            }
                            
                            else
                            {
                                // A right-to-left drag zooms out by range² divided by the drag
                                // length, half on each side. For example, view 40..60 and a drag
                                // from 55 to 50 give 400 / 5 = 80, so the view becomes 0..100.
                                // Shorter drags zoom out further.
                                double xaxisMin = plotWave.Model.DefaultXAxis.ActualMinimum;
                                double xaxisMax = plotWave.Model.DefaultXAxis.ActualMaximum;

                                double scop = (xaxisMax - xaxisMin) * (xaxisMax - xaxisMin) / (_startx - _endx);

                                double mixValue = xaxisMin - scop / 2;
                                double maxValue = xaxisMax + scop / 2;

                                // The widened range is clamped to 0..._MaxX, the rounded-up
                                // largest last X from the latest ReloadCurve.
                                if (mixValue < 0) mixValue = 0;
                                if (maxValue > _MaxX) maxValue = _MaxX;

                                if (IsAutoZoom)
                                {
                                    plotWave.Model.DefaultXAxis.Zoom(mixValue, maxValue);
                                }
                               
                            }
                        }
                    }
                    // Removes the drag line whether or not a zoom happened.
                    if (_mouseMoveLineAnnotation != null)
                    {
                        plotWave.Model.Annotations.Remove(_mouseMoveLineAnnotation);
                        _mouseMoveLineAnnotation = null;
                    }

                }
                plotWave.Model.InvalidatePlot(false);
                // Resetting both ends makes the next move a non-drag move again.
                _startx = double.MinValue;
                _endx = double.MinValue;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 曲线显示范围发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void model_Updated(object sender, EventArgs e)
        {
            try
            {
                if (plotWave.Model.DefaultXAxis != null)
                {
                    // Rounds outward to whole indices. For example, a view of 12.3..47.6 is
                    // reported as 12 and 48.
                    int startIndex = (int)Math.Floor(plotWave.Model.DefaultXAxis.ActualMinimum);
                    int endIndex = (int)Math.Ceiling(plotWave.Model.DefaultXAxis.ActualMaximum);

                    if (PlotViewAreaChange != null)
                    {
                        PlotViewAreaChange(plotWave.Model, startIndex, endIndex);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重新加载曲线
        /// </summary>
        public void ReloadCurve(List<ParamGraphData> lstParamGraphData)
        {
            //当前曲线显示模式
            IGraphStyle graphStyle = GraphStyleFactory.CreateGraphStyle(_currentLayoutMode);
            //是否垂直等比显示
            graphStyle.IsGDVertical = this.IsGDVertical;
            // Both layout flags must be set before GetGraph runs; a new style object is created on
            // each reload.
            graphStyle.IsGDHorizontal = this.IsGDHorizontal;
            // Point edits made through the style surface as this control's PlotChangePoint event.
            graphStyle.PlotChangePoint += new PlotChangePointHandle(gs_PlotChangePoint);

            //坐标轴集合
            List<OxyPlot.Axes.Axis> lstAxis = new List<OxyPlot.Axes.Axis>();
            //绘制的图表集合
            List<Series> lstSeries = new List<Series>();

            //确保原有曲线参数范围不变
            List<ParamGraphInfo> lstCurParamGarphInfo = GetCurrentLstParamGraphInfo();

            //重新绘制前，先初始化画布
            Init();
            
            //生成指定方式的曲线参数列表
            _currentLstParamGraphInfo = graphStyle.GetGraph(plotWave.Model, 
                lstParamGraphData, ref lstAxis, ref lstSeries, 
                StrokeThicknessValue, IsGridline, plotWave.Height, lstCurParamGarphInfo);

            // The previous layout was captured before Init because GetCurrentLstParamGraphInfo
            // reads axis positions from the model that Init replaces. The name map is now rebuilt
            // from the style's new list, so cursor labels use the new descriptions.
            ReLoadDictParamGraphInfo(_currentLstParamGraphInfo);

            //获取最大X值
            _MaxX = GetMaxX(lstParamGraphData);

            // Axes and series returned by the style are added to the freshly built model, after
            // the X axis and the "bb" axis from Init.
            foreach (OxyPlot.Axes.Axis axis in lstAxis)
            {
                plotWave.Model.Axes.Add(axis);
            }
            foreach (Series series in lstSeries)
            {
                plotWave.Model.Series.Add(series);
            }

            // true makes the model re-read the newly added series data before drawing.
            plotWave.Model.InvalidatePlot(true);
        }

        /// <summary>
        /// 修改当前曲线指定点值
        /// </summary>
        /// <param name="lstDataPoint"></param>
        private void gs_PlotChangePoint(List<DataPoint> lstDataPoint)
        {
            // Forwards edits from the graph style to subscribers of this control. Nothing is
            // raised if no one subscribed.
            if (PlotChangePoint != null)
            {
                PlotChangePoint(lstDataPoint);
            }
        }

        /// <summary>
        /// 从每个参数列表生成参数映射表
        /// </summary>
        /// <param name="lstParamGraphInfo"></param>
        private void ReLoadDictParamGraphInfo(List<ParamGraphInfo> lstParamGraphInfo)
        {
            // Cleared first so names from the previous reload do not linger.
            _dictParamGraphInfo.Clear();
            foreach (ParamGraphInfo pgi in lstParamGraphInfo)
            {
                // When two entries share a Name, the first one is kept and later ones are dropped.
                if (!_dictParamGraphInfo.ContainsKey(pgi.Name))
                {
                    _dictParamGraphInfo.Add(pgi.Name, pgi);
                }
            }
        }
        /// <summary>
        /// 设置曲线同步模式.
        /// </summary>
        /// <param name="isSyc"></param>
        public void SetSyc(bool isSyc)
        {
            // Sync mode only stops mouse-follow drawing in model_MouseMove; clicks still move the
            // cursor.
            _isSycMode = isSyc;
        }

        /// <summary>
        /// 更新同步位置
        /// </summary>
        /// <param name="index"></param>
        public void UpdateSycIndex(double index)
        {
            // Draws regardless of sync mode. A repeated call with the current X returns early in
            // DawerLine.
            DawerLine(index);
        }

        /// <summary>
        /// 设置每个曲线的显示方式---
        /// </summary>
        /// <param name="isLayout"></param>
        public void SetIsLayout(bool isLayout)
        {
            // Applies to every axis, including the bottom X axis and the hidden "bb" axis from
            // Init. No redraw is requested here, so the change shows at the next invalidate.
            foreach (OxyPlot.Axes.Axis axis in plotWave.Model.Axes)
            {
                // OxyPlot 2.2 has no IsLayout; an axis that is not visible takes no room in the layout.
                axis.IsAxisVisible = isLayout;
            }
        }

        /// <summary>
        /// 更新当前显示的布局模式
        /// </summary>
        /// <param name="enLayoutMode"></param>
        public void SetLayoutMode(EnLayoutMode enLayoutMode)
        {
            // Takes effect at the next ReloadCurve.
            _currentLayoutMode = enLayoutMode;
            // With the list cleared, GetCurrentLstParamGraphInfo returns null, so the next
            // ReloadCurve carries no previous axis positions into the new layout.
            _currentLstParamGraphInfo = null;
        }

        /// <summary>
        /// 获取最大X值
        /// </summary>
        /// <param name="lstParamGraphData"></param>
        /// <returns></returns>
        private int GetMaxX(List<ParamGraphData> lstParamGraphData)
        {
            // Stays 0 when there is no data or all last X values are at most 0.
            int maxX = 0;
            foreach (ParamGraphData paramData in lstParamGraphData)
            {
                if (paramData.LstDataPoint.Count > 0)
                {
                    // Only each list's last point is checked, as if it held that list's largest X.
                    // For example, last X values of 99.2 and 150 give 150, and 99.2 alone gives
                    // 100.
                    if (paramData.LstDataPoint[paramData.LstDataPoint.Count - 1].X > maxX)
                    {
                        maxX = (int)Math.Ceiling(paramData.LstDataPoint[paramData.LstDataPoint.Count - 1].X);
                    }
                }
            }
            return maxX;
        }

        /// <summary>
        /// 绽放当前曲线显示范围
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void SetViewArea(double start, double end)
        {
            // An inverted range ignores end and shows five units from start. For example, (30, 10)
            // shows 30..35.
            if (start > end)
            {
                end = start + 5;
                plotWave.Model.DefaultXAxis.Zoom(start, end);
            }
            else if (start == end)
            {
                // An empty range is widened to one unit. For example, (30, 30) shows 30..31.
                plotWave.Model.DefaultXAxis.Zoom(start, end + 1);
            }
            else
            {
                plotWave.Model.DefaultXAxis.Zoom(start, end);
            }

            plotWave.Model.InvalidatePlot(false);

        }

        /// <summary>
        /// 修改当前图形显示为指定的Y轴-当为单图层时有用
        /// </summary>
        /// <param name="name"></param>
        public void SetOnlyYAxisVisible(string name)
        {
            // Has no effect in any layout other than SingleGraphStyle.
            if (_currentLayoutMode == EnLayoutMode.SingleGraphStyle)
            {
                // Starts at 1 to skip the X axis that Init adds first. Axes are matched by Title,
                // so an unknown name hides every axis from index 1 on.
                for (int i = 1; i < plotWave.Model.Axes.Count; i++)
                {
                    if (plotWave.Model.Axes[i].Title != null && plotWave.Model.Axes[i].Title.Equals(name))
                    {
                        plotWave.Model.Axes[i].IsAxisVisible = true;
                    }
                    else
                        plotWave.Model.Axes[i].IsAxisVisible = false;
                }
                plotWave.Model.InvalidatePlot(false);
            }
        }

        /// <summary>
        /// 修改某个参数的详细显示
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visible"></param>
        public void SetParamVisible(string name, bool visible)
        {
            // Only the first axis whose Title matches is changed, while every LineSeries whose
            // YAxisKey matches is changed. The name is therefore expected as both the axis title
            // and the series key.
            foreach (OxyPlot.Axes.Axis axis in plotWave.Model.Axes)
            {
                if (axis.Title != null && axis.Title.Equals(name))
                {
                    axis.IsAxisVisible = visible;
                    break;
                }
            }
            foreach (Series series in plotWave.Model.Series)
            {
                if (series is LineSeries)
                {
                    LineSeries ls = series as LineSeries;
                    if (string.IsNullOrEmpty(ls.YAxisKey))
                    {
                        continue;
                    }
                    if (ls.YAxisKey.Equals(name))
                    {
                        ls.IsVisible = visible;
                    }
                }
            }

            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 获取显示范围
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        public void GetViewArea(ref double startIndex, ref double endIndex)
        {
            // Uses the same outward rounding as model_Updated, so the two report equal bounds for
            // the same view.
            startIndex = (int)Math.Floor(plotWave.Model.DefaultXAxis.ActualMinimum);
            endIndex = (int)Math.Ceiling(plotWave.Model.DefaultXAxis.ActualMaximum);
        }

        /// <summary>
        /// 获取上一次线条的索引值
        /// </summary>
        /// <returns></returns>
        public double GetLastLineIndex()
        {
            // Gives 0 before any cursor has been drawn. After Init the last X is still returned,
            // even though that line is no longer on the current model.
            if (_mouseLineAnnotation != null)
            {
                return _mouseLineAnnotation.X;
            }
            return 0;
        }

        /// <summary>
        /// 获取当前的曲线参数列表
        /// </summary>
        /// <returns></returns>
        public List<ParamGraphInfo>  GetCurrentLstParamGraphInfo()
        {
            // Null before the first ReloadCurve and after SetLayoutMode.
            if (_currentLstParamGraphInfo == null) return null;
            // Only in MultiGraphStyle are positions refreshed from the live axes; other modes
            // return the list as it is.
            if (_currentLayoutMode == EnLayoutMode.MultiGraphStyle)
            {
                foreach (ParamGraphInfo paramGraphInfo in _currentLstParamGraphInfo)
                {
                    foreach (OxyPlot.Axes.Axis axis in plotWave.Model.Axes)
                    {
                        // Axes are matched by Key here, unlike the Title matching in
                        // SetParamVisible.
                        if (axis.Key != null && axis.Key.Equals(paramGraphInfo.Name))
                        {
                            // Each matching item gets a new YPosition in place, so the returned
                            // list shares its objects with _currentLstParamGraphInfo.
                            paramGraphInfo.Position = new YPosition();
                            paramGraphInfo.Position.PositionTier =axis.PositionTier;
                            paramGraphInfo.Position.StartPosition = axis.StartPosition;
                            paramGraphInfo.Position.EndPosition = axis.EndPosition;

                        }
                    }
                }
            }


            return _currentLstParamGraphInfo;
        }

        /// <summary>
        /// 添加标记
        /// </summary>
        /// <param name="index"></param>
        public void AddMark(double index, string content,Color c)
        {
            // The content serves as both the visible text and the Tag that DeleteMark matches.
            // Several marks with the same content can coexist and are removed together.
            LineAnnotation lineAnnotation = new LineAnnotation {Text=content, ClipByYAxis = false, Type = LineAnnotationType.Vertical, X = index };
            lineAnnotation.Tag = content;
            // The colour is applied without its alpha channel.
            lineAnnotation.TextColor = ChangeColor(c);
            lineAnnotation.Color = ChangeColor(c);

            plotWave.Model.Annotations.Add(lineAnnotation);
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        /// <param name="content"></param>
        public void DeleteMark(string content)
        {
            // Walks backwards so each removal does not shift entries that are still to be visited.
            for (int i = plotWave.Model.Annotations.Count - 1; i >= 0; i--)
            {
                if (plotWave.Model.Annotations[i] is LineAnnotation)
                {
                    Annotation annotation = plotWave.Model.Annotations[i];
                    // The cursor and drag lines carry no Tag, so they are never removed here.
                    if (annotation.Tag != null && annotation.Tag.ToString().Equals(content))
                    {
                        plotWave.Model.Annotations.Remove(annotation);
                    }
                }
            }
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 清楚所有标记
        /// </summary>
        public void ClearMark()
        {
            // Removes every LineAnnotation except the current cursor, so a drag line present at
            // that moment is removed too.
            for (int i = plotWave.Model.Annotations.Count - 1; i >= 0; i--)
            {
                if (plotWave.Model.Annotations[i] is LineAnnotation)
                {
                    if (plotWave.Model.Annotations[i] != _mouseLineAnnotation)
                    {
                        Annotation annotation = plotWave.Model.Annotations[i];
                        plotWave.Model.Annotations.Remove(annotation);
                    }
                }
            }
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 添加区域标记
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        public void AddMarkArea(double startIndex, double endIndex, string content,Color c)
        {
            // Keyed to the hidden "bb" axis with no Y limits, so the band spans the full height
            // between the two X values. The fill uses alpha 120 of 255 so the curves stay visible
            // beneath it.
            RectangleAnnotation rectangleAnnotation = new RectangleAnnotation
            {
                YAxisKey = "bb",
                Fill = OxyColor.FromAColor(120, ChangeColor(c)),
                MinimumX = startIndex,
                MaximumX = endIndex,
                Text = content,
                FontWeight =700,
                FontSize = 16,
                TextColor=_valueColor,
                Tag = content
            };
            // Rectangles with the same content can coexist; DeleteMarkArea removes every one whose
            // Tag matches.
            plotWave.Model.Annotations.Add(rectangleAnnotation);
            plotWave.Model.InvalidatePlot(false);
        }
       
        /// <summary>
        /// 删除一个指定标记
        /// </summary>
        /// <param name="content"></param>
        public void DeleteMarkArea(string content)
        {
            // Same backward removal as DeleteMark, applied to rectangle annotations matched by
            // Tag.
            for (int i = plotWave.Model.Annotations.Count - 1; i >= 0; i--)
            {
                if (plotWave.Model.Annotations[i] is RectangleAnnotation)
                {
                    Annotation ra = plotWave.Model.Annotations[i];
                    if (ra.Tag != null && ra.Tag.ToString().Equals(content))
                    {
                        plotWave.Model.Annotations.Remove(ra);
                    }
                }
            }
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 清楚所有的区域标记
        /// </summary>
        public void ClearMarkArea()
        {
            // Removes every RectangleAnnotation on the model, whatever its Tag.
            for (int i = plotWave.Model.Annotations.Count - 1; i >= 0; i--)
            {
                if (plotWave.Model.Annotations[i] is RectangleAnnotation)
                {
                    Annotation ra = plotWave.Model.Annotations[i];
                    plotWave.Model.Annotations.Remove(ra);
                }
            }
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 字体颜色转化函数
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private OxyColor GetViewColor(OxyColor c)
        {

            // Inverts each channel and drops alpha. For example, (255, 255, 255) gives (0, 0, 0),
            // and (30, 60, 90) gives (225, 195, 165).
            return OxyColor.FromRgb((byte)(255 - c.R),(byte)(255 - c.G),(byte)(255 - c.B));
        }

        /// <summary>
        /// 颜色转化
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private OxyColor ChangeColor(Color c)
        {
            // Drops the alpha channel of the WinForms colour.
            return OxyColor.FromRgb(c.R, c.G, c.B);
        }


        #region 右键菜单
        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuRecover_Click(object sender, EventArgs e)
        {
            // Returns every axis to the range it had before any zoom or pan.
            plotWave.Model.ResetAllAxes();
            plotWave.Model.InvalidatePlot(false);
        }

        /// <summary>
        /// 扩大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuZoomUp_Click(object sender, EventArgs e)
        {
            // A factor above 1 narrows the view around its centre. For example, 0..110 becomes
            // 5..105.
            plotWave.Model.ZoomAllAxes(1.1);
            plotWave.Refresh();
        }

        /// <summary>
        /// 缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuZoomDowm_Click(object sender, EventArgs e)
        {
            // A factor below 1 widens the view around its centre. For example, 0..90 becomes
            // -5..95.
            plotWave.Model.ZoomAllAxes(0.9);
            plotWave.Refresh();
        }
        #endregion 右键菜单

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The context menu strip was created with components, so it is released here.
            // plotWave, as a child control, is handled by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks plotWave to fill the control and builds the three-item context menu. No PlotModel
        /// is assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.plotWave = new OxyPlot.WindowsForms.PlotView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomDowm = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // plotWave
            // 
            this.plotWave.BackColor = System.Drawing.Color.White;
            this.plotWave.ContextMenuStrip = this.contextMenuStrip1;
            this.plotWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotWave.Location = new System.Drawing.Point(0, 0);
            this.plotWave.Name = "plotWave";
            this.plotWave.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.plotWave.Size = new System.Drawing.Size(612, 482);
            this.plotWave.TabIndex = 2;
            this.plotWave.Text = "plot1";
            this.plotWave.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.plotWave.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.plotWave.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRecover,
            this.menuZoomUp,
            this.menuZoomDowm});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            // 
            // menuRecover
            // 
            this.menuRecover.Name = "menuRecover";
            this.menuRecover.Size = new System.Drawing.Size(152, 22);
            this.menuRecover.Text = "恢复";
            this.menuRecover.Click += new System.EventHandler(this.menuRecover_Click);
            // 
            // menuZoomUp
            // 
            this.menuZoomUp.Name = "menuZoomUp";
            this.menuZoomUp.Size = new System.Drawing.Size(152, 22);
            this.menuZoomUp.Text = "放大";
            this.menuZoomUp.Click += new System.EventHandler(this.menuZoomUp_Click);
            // 
            // menuZoomDowm
            // 
            this.menuZoomDowm.Name = "menuZoomDowm";
            this.menuZoomDowm.Size = new System.Drawing.Size(152, 22);
            this.menuZoomDowm.Text = "缩小";
            this.menuZoomDowm.Click += new System.EventHandler(this.menuZoomDowm_Click);
            // 
            // ParamsGraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plotWave);
            this.Name = "ParamsGraphControl";
            this.Size = new System.Drawing.Size(612, 482);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
