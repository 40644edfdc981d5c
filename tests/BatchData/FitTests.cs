using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;
using Xunit;

namespace BELTEDEX.Tests
{
    public class FitTests
    {
        /// <summary>
        /// Runs one fit at the given X values and compares the curve, then each StandPointDiff row
        /// (standard X, standard Y, fitted Y at the standard's X).
        /// </summary>
        internal static void CheckFit(AlgorithmInterface fit, DataPoint[] standards, double[] xs, double[] expectedY, double[] expectedRowY)
        {
            List<StandPointDiff> rows = null;
            List<DataPoint> curve = fit.GetAlgorithmData(standards, ref rows, xs.ToList());
            Assert.Equal(xs, curve.Select(p => p.X).ToArray());
            for (int i = 0; i < xs.Length; i++)
                Assert.Equal(expectedY[i], curve[i].Y, 4);
            Assert.Equal(standards.Length, rows.Count);
            for (int i = 0; i < standards.Length; i++)
            {
                Assert.Equal(standards[i].X, rows[i].Reactions);
                Assert.Equal(standards[i].Y, rows[i].Concentrations);
                Assert.Equal(expectedRowY[i], rows[i].CalcConcentrations, 4);
                Assert.Equal((Math.Abs(expectedRowY[i] - standards[i].Y) / standards[i].Y * 100).ToString("f2"), rows[i].DiffStr);
            }
        }

        static DataPoint[] Points(params double[] xy)
        {
            return Enumerable.Range(0, xy.Length / 2).Select(i => new DataPoint(xy[2 * i], xy[2 * i + 1])).ToArray();
        }

        [Fact]
        public void EachFitGivesTheHandComputedCurveAndRows()
        {
            // y = a + b x by least squares: mean x 2.5, mean y 5.75, Sxx 5, Sxy 9.5 -> b 1.9, a 1.
            CheckFit(new LinearFitAlgorithm(), Points(1, 3, 2, 5, 3, 6, 4, 9),
                new[] { 0.0, 2.5, 10 }, new[] { 1.0, 5.75, 20 }, new[] { 2.9, 4.8, 6.7, 8.6 });

            // y = b + m log10 x on u = log10 x = 0, 1, 2 and y = 2, 6, 8: mean u 1, mean y 16/3,
            // Suu 2, Suy 6 -> m 3, b 7/3.
            CheckFit(new LogAlgorithm(), Points(1, 2, 10, 6, 100, 8),
                new[] { 1000.0, Math.Sqrt(10) }, new[] { 7 / 3.0 + 9, 7 / 3.0 + 1.5 }, new[] { 7 / 3.0, 16 / 3.0, 25 / 3.0 });

            // y = 1 + 2x + 3x^2 through four standards.
            CheckFit(new MultiLineAlgorithm(), Points(0, 1, 1, 6, 2, 17, 3, 34),
                new[] { 1.5, 5 }, new[] { 10.75, 86 }, new[] { 1.0, 6, 17, 34 });

            // y = 2 x^1.5 through three standards.
            CheckFit(new PowAlgorithm(), Points(1, 2, 4, 16, 9, 54),
                new[] { 16.0, 0.25 }, new[] { 128, 0.25 }, new[] { 2.0, 16, 54 });

            // Cubic spline through (0,0) (1,2) (2,3) (4,1), end slopes 1.5 * first chord = 3 and last
            // chord = -1. Knot slopes s1, s2 solve
            //   0.5*3 + 2 s1 + 0.5 s2 = 3 (0.5*2 + 0.5*1)
            //   (2/3) s1 + 2 s2 + (1/3)(-1) = 3 ((2/3)*1 + (1/3)(-1))
            // so s1 = 16/11, s2 = 2/11. Hermite at the middle of each interval (h00 = h01 = 1/2,
            // h10 = 1/8, h11 = -1/8): 3/8 + 1 - 2/11, 5/2 + 14/88, 2 + (2/11 + 1)/4. The sample
            // left of the first knot is dropped, the one on the last knot is kept.
            List<StandPointDiff> rows = null;
            List<DataPoint> spline = new SplineInsert().GetAlgorithmData(Points(0, 0, 1, 2, 2, 3, 4, 1), ref rows, new List<double> { -1, 0.5, 1.5, 3, 4 });
            Assert.Equal(new[] { 0.5, 1.5, 3, 4 }, spline.Select(p => p.X).ToArray());
            double[] expected = { 1.375 - 2 / 11.0, 2.5 + 14 / 88.0, 2 + 13 / 44.0, 1 };
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], spline[i].Y, 6);
            Assert.All(rows, r => Assert.Equal(r.Concentrations, r.CalcConcentrations));
        }

        [Fact]
        public void OneStandardGivesNoCurveAndKeepsTheRows()
        {
            List<StandPointDiff> rows = new List<StandPointDiff>();
            Assert.Empty(new LinearFitAlgorithm().GetAlgorithmData(Points(1, 2), ref rows));
            Assert.Empty(new PowAlgorithm().GetAlgorithmData(Points(1, 2), ref rows));
            Assert.Empty(new LogAlgorithm().GetAlgorithmData(Points(1, 2), ref rows));
            Assert.NotNull(rows);
            Assert.Empty(rows);
        }
    }
}
