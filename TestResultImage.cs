using System.Collections.Generic;
using System.Drawing;

namespace BELTEDEX
{
    /// <summary>
    /// Draws one row per result, each row three equal boxes side by side, with a small filled
    /// marker placed inside the box whose range holds the value.
    /// </summary>
    public class TestResultImage
    {
        public int PerWidth = 90;

        public int PerHeight = 12;

        public int DiffHeight = 5;

        public int ValueWidth = 6;

        public List<TestResultRcetangle> LstTestResultRcetangle = new List<TestResultRcetangle>();

        /// <summary>
        /// 创建 结果的位置 图片
        /// </summary>
        public Bitmap CreateImage(List<TestResultRcetangle> lstTestResultRcetangle)
        {
            LstTestResultRcetangle = lstTestResultRcetangle;
            int count = lstTestResultRcetangle.Count;
            // An empty list yields null rather than a zero-height bitmap, which the Bitmap
            // constructor would reject.
            if (count == 0) return null;
            // Width is always three boxes; height grows by PerHeight plus a DiffHeight gap per
            // row, e.g. 2 rows give 270 by 34 pixels.
            int width = 3 * PerWidth;
            int height = count * (PerHeight + DiffHeight);

            Bitmap map = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(map);
            Pen pen = new Pen(System.Drawing.Color.Black, 2);
            for (int i = 0; i < count; i++)
            {
                TestResultRcetangle tr = LstTestResultRcetangle[i];

                Rectangle rect = new Rectangle { X = 0, Y = i * (PerHeight + DiffHeight), Width = PerWidth, Height = PerHeight };
                Rectangle rect2 = new Rectangle { X = PerWidth, Y = i * (PerHeight + DiffHeight), Width = PerWidth, Height = PerHeight };
                Rectangle rect3 = new Rectangle { X = PerWidth + PerWidth, Y = i * (PerHeight + DiffHeight), Width = PerWidth, Height = PerHeight };
                g.DrawRectangle(pen, rect);
                g.DrawRectangle(pen, rect2);
                g.DrawRectangle(pen, rect3);

                #region MyRegion

                // When x1 equals x2 and x3 equals x4 only the middle box has a range, so the
                // marker is placed relative to x2..x3 and is not clamped; values outside it fall
                // left of or beyond the middle box. With all four equal (no numeric range) the
                // marker goes to the middle box's left edge instead of dividing by zero.
                if (tr.x1 == tr.x2 && tr.x3 == tr.x4)
                {
                    double range = tr.x3 - tr.x2;
                    double valueOffset = tr.TestResultValue - tr.x2;
                    double ratio = range == 0 ? 0 : valueOffset / range;

                    // Offset by one box width, then shifted left by half the marker so it is
                    // centred; e.g. x2=0, x3=10, value 5 gives 90+45-3=132.
                    int markerX = PerWidth + (int)(PerWidth * ratio) - ValueWidth / 2;

                    Rectangle markerRect = new Rectangle { X = markerX, Y = i * (PerHeight + DiffHeight), Width = ValueWidth, Height = PerHeight };
                    g.DrawRectangle(pen, markerRect);

                    using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Black)) g.FillRectangle(brush, markerRect);
                }
                else
                {
                    // Clamping writes back into the caller's object, so TestResultValue stays
                    // changed after drawing.
                    if (tr.TestResultValue < tr.x1)
                    {
                        tr.TestResultValue = tr.x1;
                    }
                    if (tr.TestResultValue > tr.x4)
                    {
                        tr.TestResultValue = tr.x4;
                    }

                    int boxLeft = 0;
                    double lowerBound = 0;
                    double upperBound = 0;
                    // The ranges are half-open except the last, so a value equal to x2 or x3 lands
                    // at the left edge of the next box and x4 lands at the right edge of the
                    // third.
                    if (tr.TestResultValue >= tr.x1 && tr.TestResultValue < tr.x2)
                    {
                        boxLeft = 0;
                        lowerBound = tr.x1;
                        upperBound = tr.x2;
                    }
                    else if (tr.TestResultValue >= tr.x2 && tr.TestResultValue < tr.x3)
                    {
                        boxLeft = PerWidth;
                        lowerBound = tr.x2;
                        upperBound = tr.x3;
                    }
                    else if (tr.TestResultValue >= tr.x3 && tr.TestResultValue <= tr.x4)
                    {
                        boxLeft = PerWidth + PerWidth;
                        lowerBound = tr.x3;
                        upperBound = tr.x4;
                    }

                    // A box whose two bounds are equal (x3 equal to x4) holds only its lower bound,
                    // so the marker goes to its left edge instead of dividing by zero.
                    double range = upperBound - lowerBound;
                    double valueOffset = tr.TestResultValue - lowerBound;
                    double ratio = range == 0 ? 0 : valueOffset / range;

                    // E.g. x3=20, x4=40, value 30 gives 180+45-3=222.
                    int markerX = boxLeft + (int)(PerWidth * ratio) - ValueWidth / 2;

                    Rectangle markerRect = new Rectangle { X = markerX, Y = i * (PerHeight + DiffHeight), Width = ValueWidth, Height = PerHeight };
                    g.DrawRectangle(pen, markerRect);

                    using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Black)) g.FillRectangle(brush, markerRect);

                }

                #endregion MyRegion


            }
            pen.Dispose();
            g.Dispose();

            return map;
        }


    }


}
