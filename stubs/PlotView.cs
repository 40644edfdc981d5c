// Stand-in for OxyPlot.WindowsForms.PlotView (NuGet package OxyPlot.WindowsForms, not served).
// Written from what ParamsGraphControl (CurveGraph/) uses: Model, Refresh, ContextMenuStrip, the designer
// properties (BackColor, Dock, Location, Name, Size, TabIndex, Text from Control) and the four
// cursors. It draws the model plainly with GDI+ (OxyPlot.Core lays out and renders axes, series and
// annotations through the small render context below) and hands mouse down/move/up to
// PlotModel.HandleMouseDown/Move/Up, so the model's MouseDown/MouseMove/MouseUp events reach the
// control. There is no controller: no tracker, no built-in pan or zoom.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// 曲线显示控件（OxyPlot.WindowsForms.PlotView 的替代）
    /// </summary>
    public class PlotView : Control, IPlotView
    {
        private PlotModel _Model;

        public PlotView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 显示的曲线模型；设置时把本控件挂到模型上，模型的InvalidatePlot才会重绘本控件
        /// </summary>
        public PlotModel Model
        {
            get { return _Model; }
            set
            {
                if (_Model == value) return;
                if (_Model != null) ((IPlotModel)_Model).AttachPlotView(null);
                _Model = value;
                if (_Model != null) ((IPlotModel)_Model).AttachPlotView(this);
                InvalidatePlot(true);
            }
        }

        public Cursor PanCursor { get; set; }
        public Cursor ZoomHorizontalCursor { get; set; }
        public Cursor ZoomRectangleCursor { get; set; }
        public Cursor ZoomVerticalCursor { get; set; }

        PlotModel IPlotView.ActualModel { get { return _Model; } }
        Model IView.ActualModel { get { return _Model; } }
        /// <summary>
        /// Null here, unlike OxyPlot's PlotView, which falls back to a default controller that
        /// binds pan, zoom, wheel and tracker to the mouse.
        /// </summary>
        IController IView.ActualController { get { return null; } }
        OxyRect IView.ClientArea { get { return new OxyRect(0, 0, ClientSize.Width, ClientSize.Height); } }

        /// <summary>
        /// 更新模型（updateData为true时重新读取曲线数据）并重绘
        /// </summary>
        public void InvalidatePlot(bool updateData)
        {
            // The model is brought up to date at once (its Updated event fires here), the paint
            // only renders it.
            if (_Model != null) ((IPlotModel)_Model).Update(updateData);
            Invalidate();
        }

        public void SetCursorType(CursorType cursorType)
        {
            switch (cursorType)
            {
                case CursorType.Pan: Cursor = PanCursor; break;
                case CursorType.ZoomRectangle: Cursor = ZoomRectangleCursor; break;
                case CursorType.ZoomHorizontal: Cursor = ZoomHorizontalCursor; break;
                case CursorType.ZoomVertical: Cursor = ZoomVerticalCursor; break;
                default: Cursor = Cursors.Default; break;
            }
        }

        // Tracker, zoom rectangle and clipboard are asked for only by a controller; this view has none.
        public void ShowTracker(TrackerHitResult trackerHitResult) { }
        public void HideTracker() { }
        public void ShowZoomRectangle(OxyRect rectangle) { }
        public void HideZoomRectangle() { }
        /// <summary>
        /// Does nothing in this stub; OxyPlot's PlotView puts the text on the Windows clipboard.
        /// </summary>
        public void SetClipboardText(string text) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Model == null) return;
            GdiRenderContext rc = new GdiRenderContext(e.Graphics);
            ((IPlotModel)_Model).Render(rc, new OxyRect(0, 0, ClientSize.Width, ClientSize.Height));
        }

        #region 鼠标

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (_Model == null) return;
            _Model.HandleMouseDown(this, new OxyMouseDownEventArgs
            {
                ChangedButton = ToOxyButton(e.Button),
                ClickCount = e.Clicks,
                Position = new ScreenPoint(e.X, e.Y),
                ModifierKeys = GetModifierKeys()
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_Model == null) return;
            _Model.HandleMouseMove(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifierKeys() });
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_Model == null) return;
            _Model.HandleMouseUp(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = GetModifierKeys() });
        }

        private static OxyMouseButton ToOxyButton(MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left: return OxyMouseButton.Left;
                case MouseButtons.Middle: return OxyMouseButton.Middle;
                case MouseButtons.Right: return OxyMouseButton.Right;
                case MouseButtons.XButton1: return OxyMouseButton.XButton1;
                case MouseButtons.XButton2: return OxyMouseButton.XButton2;
                default: return OxyMouseButton.None;
            }
        }

        private static OxyModifierKeys GetModifierKeys()
        {
            OxyModifierKeys keys = OxyModifierKeys.None;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift) keys |= OxyModifierKeys.Shift;
            if ((ModifierKeys & Keys.Control) == Keys.Control) keys |= OxyModifierKeys.Control;
            if ((ModifierKeys & Keys.Alt) == Keys.Alt) keys |= OxyModifierKeys.Alt;
            return keys;
        }

        #endregion

        /// <summary>
        /// 用GDI+画线、多边形和文字的绘图上下文
        /// </summary>
        private class GdiRenderContext : ClippingRenderContext
        {
            private readonly Graphics _g;
            private readonly StringFormat _format = StringFormat.GenericTypographic;

            public GdiRenderContext(Graphics g)
            {
                _g = g;
                _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                RendersToScreen = true;
            }

            public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, OxyPlot.LineJoin lineJoin)
            {
                if (points.Count < 2 || stroke.IsInvisible() || thickness <= 0) return;
                _g.SmoothingMode = ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.AntiAlias : SmoothingMode.None;
                using (Pen pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                {
                    _g.DrawLines(pen, ToPoints(points));
                }
            }

            public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, OxyPlot.LineJoin lineJoin)
            {
                if (points.Count < 2) return;
                _g.SmoothingMode = ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.AntiAlias : SmoothingMode.None;
                PointF[] pts = ToPoints(points);
                if (fill.IsVisible())
                {
                    using (SolidBrush brush = new SolidBrush(ToColor(fill))) _g.FillPolygon(brush, pts);
                }
                if (stroke.IsVisible() && thickness > 0)
                {
                    using (Pen pen = CreatePen(stroke, thickness, dashArray, lineJoin)) _g.DrawPolygon(pen, pts);
                }
            }

            public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
            {
                if (string.IsNullOrEmpty(text) || fill.IsInvisible()) return;
                using (Font font = CreateFont(fontFamily, fontSize, fontWeight))
                using (SolidBrush brush = new SolidBrush(ToColor(fill)))
                {
                    SizeF size = _g.MeasureString(text, font, PointF.Empty, _format);
                    // The text is placed so that p is its left/centre/right and top/middle/bottom point.
                    float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                    float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                    GraphicsState state = _g.Save();
                    _g.TranslateTransform((float)p.X, (float)p.Y);
                    _g.RotateTransform((float)rotate);
                    _g.DrawString(text, font, brush, dx, dy, _format);
                    _g.Restore(state);
                }
            }

            public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
            {
                if (string.IsNullOrEmpty(text)) return OxySize.Empty;
                using (Font font = CreateFont(fontFamily, fontSize, fontWeight))
                {
                    SizeF size = _g.MeasureString(text, font, PointF.Empty, _format);
                    return new OxySize(size.Width, size.Height);
                }
            }

            protected override void SetClip(OxyRect clippingRectangle)
            {
                _g.SetClip(new RectangleF((float)clippingRectangle.Left, (float)clippingRectangle.Top, (float)clippingRectangle.Width, (float)clippingRectangle.Height));
            }

            protected override void ResetClip()
            {
                _g.ResetClip();
            }

            private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
            {
                // OxyPlot sizes are in device-independent pixels.
                return new Font(fontFamily ?? "Microsoft Sans Serif", (float)fontSize, fontWeight >= 700 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
            }

            private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, OxyPlot.LineJoin lineJoin)
            {
                Pen pen = new Pen(ToColor(stroke), (float)thickness);
                if (dashArray != null && dashArray.Length > 0)
                {
                    // OxyPlot gives dash lengths in pixels, GDI+ wants multiples of the line width.
                    float[] pattern = new float[dashArray.Length];
                    for (int i = 0; i < dashArray.Length; i++) pattern[i] = (float)(dashArray[i] / thickness);
                    pen.DashPattern = pattern;
                }
                pen.LineJoin = lineJoin == OxyPlot.LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                    : lineJoin == OxyPlot.LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter;
                return pen;
            }

            private static Color ToColor(OxyColor c)
            {
                return Color.FromArgb(c.A, c.R, c.G, c.B);
            }

            private static PointF[] ToPoints(IList<ScreenPoint> points)
            {
                PointF[] pts = new PointF[points.Count];
                for (int i = 0; i < points.Count; i++) pts[i] = new PointF((float)points[i].X, (float)points[i].Y);
                return pts;
            }
        }
    }
}
