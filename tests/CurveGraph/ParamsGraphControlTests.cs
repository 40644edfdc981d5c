using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELTEDEX.CurveGraph;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using Xunit;

namespace BELTEDEX.Tests
{
    public class ParamsGraphControlTests
    {
        /// <summary>
        /// Parameter names double as axis keys; YAxis looks axes up by them.
        /// </summary>
        private const string Fluo = "荧光值";
        private const string Temp = "温度";

        /// <summary>Two curves 0..99 (the fluorescence one with the given extra points), a threshold at 0.5 on it.</summary>
        private static List<ParamGraphData> Curves(params DataPoint[] extra)
        {
            // OrderBy is stable, so an extra point sharing an X with a sine point comes after it.
            List<DataPoint> fluo = Enumerable.Range(0, 100).Select(i => new DataPoint(i, Math.Sin(i / 10.0))).Concat(extra).OrderBy(p => p.X).ToList();
            List<DataPoint> temp = Enumerable.Range(0, 100).Select(i => new DataPoint(i, 20 + i * 0.1)).ToList();
            List<ThresholdStruct> thresholds = new List<ThresholdStruct> { new ThresholdStruct { ThresholdValue = 0.5, ThresholdColor = OxyColors.Green } };
            return new List<ParamGraphData>
            {
                new ParamGraphData(new ParamGraphInfo(Fluo, "", OxyColors.Red, lstThresholdStruct: thresholds), fluo),
                new ParamGraphData(new ParamGraphInfo(Temp, "℃", OxyColors.Blue), temp),
            };
        }

        private static void Run(Action<ParamsGraphControl> job)
        {
            // The form is shown so the plot has a real size to lay out and draw into.
            using (Form fm = new Form { ClientSize = new Size(800, 500) })
            {
                ParamsGraphControl graph = new ParamsGraphControl { Dock = DockStyle.Fill };
                fm.Controls.Add(graph);
                fm.Show();
                graph.Init(Color.White, Color.White, false, 1, 3);
                graph.ReloadCurve(Curves(new DataPoint(50, 0.9)));
                // Lets pending layout and paint messages run before the job reads pixels or axes.
                Application.DoEvents();
                job(graph);
            }
        }

        /// <summary>Counts pixels inside the plot area whose colour leans clearly to one channel (0 R, 1 G, 2 B).</summary>
        private static int Pixels(ParamsGraphControl graph, int channel)
        {
            PlotView view = graph.plotWave;
            using (Bitmap bmp = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bmp, new Rectangle(0, 0, view.Width, view.Height));
                OxyRect area = view.Model.PlotArea;
                int n = 0;
                // A 3-pixel margin inside the plot area leaves its edges out of the count.
                for (int x = (int)area.Left + 3; x < (int)area.Right - 3; x++)
                {
                    for (int y = (int)area.Top + 3; y < (int)area.Bottom - 3; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        int[] v = { c.R, c.G, c.B };
                        // A channel must beat both others by more than 60: pure red (255, 0, 0)
                        // scores 255 and counts, white scores 0 and does not.
                        if (v[channel] - Math.Max(v[(channel + 1) % 3], v[(channel + 2) % 3]) > 60) n++;
                    }
                }
                return n;
            }
        }

        private static Axis YAxis(ParamsGraphControl graph, string key)
        {
            return graph.plotWave.Model.Axes.Single(a => a.Key == key);
        }

        /// <summary>Presses, moves or releases the mouse on the plot at data X (the middle of the height).</summary>
        private static void Mouse(ParamsGraphControl graph, string method, MouseButtons button, double x)
        {
            // Refreshing first gives the axes current transforms, so the data X maps to the pixel
            // actually drawn.
            graph.plotWave.Refresh();
            double px = graph.plotWave.Model.DefaultXAxis.Transform(x);
            // The protected Control handlers are invoked by reflection, which reaches PlotView's
            // overrides; the press is one click at mid-height.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(graph.plotWave, new object[] { new MouseEventArgs(button, 1, (int)Math.Round(px), graph.plotWave.Height / 2, 0) });
        }

        private static void Menu(ParamsGraphControl graph, string text)
        {
            // A press restores the menu that any mouse move takes away.
            Mouse(graph, "OnMouseDown", MouseButtons.Right, 5);
            // Single throws unless exactly one menu item carries the text.
            graph.plotWave.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        [Fact]
        public void CurvesShowOnTheirAxesInEachLayout()
        {
            Run(graph =>
            {
                // Default layout: each curve on its own axis, the height shared out.
                foreach (LineSeries ls in graph.plotWave.Model.Series.OfType<LineSeries>())
                {
                    // Each series is bound to the axis its own key names.
                    Assert.Equal(ls.YAxisKey, ls.YAxis.Key);
                }
                // Default split: fluorescence takes the upper half, temperature the lower half.
                Assert.Equal(0.5, YAxis(graph, Fluo).StartPosition, 6);
                Assert.Equal(0.5, YAxis(graph, Temp).EndPosition, 6);
                Assert.True(Pixels(graph, 0) > 50, "fluorescence curve");
                Assert.True(Pixels(graph, 2) > 50, "temperature curve");
                // Green is used only by the threshold, so this count measures the threshold line
                // alone.
                Assert.True(Pixels(graph, 1) > 100, "threshold");

                graph.SetLayoutMode(EnLayoutMode.SingleGraphStyle);
                // Each layout is checked after a reload with fresh curves.
                graph.ReloadCurve(Curves());
                Assert.Equal(new[] { 0.0, 1.0, 0.0, 1.0 }, new[] { YAxis(graph, Fluo).StartPosition, YAxis(graph, Fluo).EndPosition, YAxis(graph, Temp).StartPosition, YAxis(graph, Temp).EndPosition });
                // In the single layout both axes span the full height and are kept apart by tier.
                Assert.NotEqual(YAxis(graph, Fluo).PositionTier, YAxis(graph, Temp).PositionTier);

                graph.SetLayoutMode(EnLayoutMode.MultiGraphStyle);
                graph.ReloadCurve(Curves());
                Application.DoEvents();
                // With three or more slots the fluorescence axis gets less than half the height.
                Assert.True(YAxis(graph, Fluo).EndPosition - YAxis(graph, Fluo).StartPosition < 0.5);
                Assert.True(Pixels(graph, 2) > 50, "temperature curve");

                graph.SetParamVisible(Temp, false);
                Application.DoEvents();
                // A hidden curve leaves no blue pixels behind.
                Assert.Equal(0, Pixels(graph, 2));
                Assert.True(Pixels(graph, 0) > 50, "fluorescence curve");
            });
        }

        [Fact]
        public void ViewRangeFollowsCallsDragsAndMenu()
        {
            Run(graph =>
            {
                // −1 marks that the view-change event has not fired yet.
                double start = 0, end = 0, changedStart = -1, changedEnd = -1;
                graph.PlotViewAreaChange += (s, a, b) => { changedStart = a; changedEnd = b; };

                graph.SetViewArea(10, 50);
                graph.GetViewArea(ref start, ref end);
                Assert.Equal(new[] { 10.0, 50.0, 10.0, 50.0 }, new[] { start, end, changedStart, changedEnd });

                // Left-to-right drag zooms in to the dragged range.
                Mouse(graph, "OnMouseDown", MouseButtons.Left, 20);
                Mouse(graph, "OnMouseMove", MouseButtons.Left, 40);
                Mouse(graph, "OnMouseUp", MouseButtons.Left, 40);
                graph.GetViewArea(ref start, ref end);
                // The ranges allow one unit of slack for rounding the mouse position to whole
                // pixels.
                Assert.InRange(start, 19, 20);
                Assert.InRange(end, 40, 41);

                Menu(graph, "恢复");
                graph.GetViewArea(ref start, ref end);
                // Restore shows at least the whole data range 0..99.
                Assert.True(start <= 0 && end >= 99, start + ".." + end);
                Assert.Equal(new[] { start, end }, new[] { changedStart, changedEnd });

                double zoomedStart = 0, zoomedEnd = 0;
                Menu(graph, "放大");
                graph.GetViewArea(ref zoomedStart, ref zoomedEnd);
                Assert.True(zoomedStart > start && zoomedEnd < end, zoomedStart + ".." + zoomedEnd);
                Menu(graph, "缩小");
                Menu(graph, "缩小");
                graph.GetViewArea(ref zoomedStart, ref zoomedEnd);
                Assert.True(zoomedStart < start && zoomedEnd > end, zoomedStart + ".." + zoomedEnd);

                // A drag that starts left of X 0 (in the axis padding) zooms as well.
                Mouse(graph, "OnMouseDown", MouseButtons.Left, -0.5);
                Mouse(graph, "OnMouseMove", MouseButtons.Left, 30);
                Mouse(graph, "OnMouseUp", MouseButtons.Left, 30);
                graph.GetViewArea(ref start, ref end);
                // The press was at −0.5, yet the range starts exactly at −1.
                Assert.Equal(-1, start);
                Assert.InRange(end, 30, 31);
            });
        }

        [Fact]
        public void ClickSyncAndMarksMoveTheCursorAndLabels()
        {
            Run(graph =>
            {
                double clicked = -1;
                graph.PlotMouseClick += (s, x) => clicked = x;
                Mouse(graph, "OnMouseDown", MouseButtons.Left, 30);
                Mouse(graph, "OnMouseUp", MouseButtons.Left, 30);
                // Half a unit either side covers the pixel rounding of the click.
                Assert.InRange(clicked, 29.5, 30.5);
                Assert.Equal(clicked, graph.GetLastLineIndex());

                // In sync mode the cursor does not follow the mouse, only UpdateSycIndex moves it.
                graph.IsMouseFollow = true;
                graph.SetSyc(true);
                Mouse(graph, "OnMouseMove", MouseButtons.None, 70);
                Assert.Equal(clicked, graph.GetLastLineIndex());
                // 50 is the X of two fluorescence points: the label shows the later one.
                graph.UpdateSycIndex(50);
                Assert.Equal(50, graph.GetLastLineIndex());
                // At X 50 the label shows 0.900, the added point, which sorts after the sine point
                // at 50.
                Assert.Equal("X:50.000\nY:0.900", graph.plotWave.Model.Annotations.OfType<TextAnnotation>().Single(t => t.YAxisKey == Fluo).Text);

                graph.AddMark(40, "m1", Color.Red);
                graph.AddMark(45, "m2", Color.Red);
                graph.DeleteMark("m1");
                Assert.Equal(new[] { "m2" }, graph.plotWave.Model.Annotations.OfType<LineAnnotation>().Where(l => l.Tag != null).Select(l => l.Tag));
                graph.ClearMark();
                // After ClearMark only the cursor line at X 50 remains.
                Assert.Equal(new[] { 50.0 }, graph.plotWave.Model.Annotations.OfType<LineAnnotation>().Select(l => l.X));

                graph.AddMarkArea(10, 20, "a1", Color.Yellow);
                graph.AddMarkArea(30, 40, "a2", Color.Yellow);
                graph.DeleteMarkArea("a1");
                Assert.Equal(new[] { "a2" }, graph.plotWave.Model.Annotations.OfType<RectangleAnnotation>().Select(r => r.Tag));
                graph.ClearMarkArea();
                Assert.Empty(graph.plotWave.Model.Annotations.OfType<RectangleAnnotation>());
            });
        }

        [Fact]
        public void ReloadTakesTheThicknessAndCursorLabelsFollowEachCurve()
        {
            Run(graph =>
            {
                graph.UpdateSycIndex(30);
                // Temperature sampled every 2 X: half as many points as fluorescence.
                List<ParamGraphData> curves = Curves();
                // At X 30 the temperature is 20 + 15 × 0.2 = 23, read from point 15 of the coarser
                // curve.
                curves[1].DataPoints = Enumerable.Range(0, 50).Select(i => new DataPoint(i * 2, 20 + i * 0.2)).ToList();
                graph.StrokeThicknessValue = 2;
                graph.ReloadCurve(curves);
                Assert.Equal(2, graph.plotWave.Model.Series.OfType<LineSeries>().First().StrokeThickness);
                // The cursor is drawn again on the new model at the same X.
                graph.UpdateSycIndex(30);
                Assert.Equal("X:30.000\nY:23.000", graph.plotWave.Model.Annotations.OfType<TextAnnotation>().Single(t => t.YAxisKey == Temp).Text);
            });
        }

        [Fact]
        public void MultiLayoutPlacesNewAxesApartAndReloadKeepsTheirPlaces()
        {
            Run(graph =>
            {
                graph.SetLayoutMode(EnLayoutMode.MultiGraphStyle);
                List<ParamGraphData> curves = Curves();
                List<DataPoint> points = curves[1].DataPoints;
                // Tier 1 is nearly full, tier 2 holds an axis at its start; a new axis and an energy bar have no place yet.
                curves[0].ParamInfo.Position = new YPosition { PositionTier = 1, StartPosition = 0.05, EndPosition = 0.8 };
                curves[1].ParamInfo.Position = new YPosition { PositionTier = 1, StartPosition = 0.85, EndPosition = 0.95 };
                curves.Add(new ParamGraphData(new ParamGraphInfo("压力", "", OxyColors.Blue, new YPosition { PositionTier = 2, StartPosition = 0.05, EndPosition = 0.5 }), points));
                curves.Add(new ParamGraphData(new ParamGraphInfo("流量", "", OxyColors.Blue), points));
                curves.Add(new ParamGraphData(new ParamGraphInfo("能量", "", OxyColors.Green, paramType: 2), points));
                graph.ReloadCurve(curves);
                Axis added = YAxis(graph, "流量"), tier2 = YAxis(graph, "压力");
                // The new axis must sit on another tier or start at or after the end of the tier-2
                // axis.
                Assert.True(added.PositionTier != tier2.PositionTier || added.StartPosition >= tier2.EndPosition, added.PositionTier + ":" + added.StartPosition);

                // A manually moved axis keeps its place through a reload instead of being laid out
                // again.
                YAxis(graph, Temp).StartPosition = 0.82;
                graph.ReloadCurve(curves);
                Assert.Equal(0.82, YAxis(graph, Temp).StartPosition);
            });
        }
    }
}
