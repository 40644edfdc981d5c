/*
 * Interpolates a smooth curve through the input points with a piecewise cubic Hermite spline. The
 * slope at each node comes from a tridiagonal system solved by forward elimination and back
 * substitution. Output X values are either the caller's list or a 0.01 grid strictly between the
 * first and last input X, and targets outside the input range are dropped. The ref list is
 * replaced with one entry per input point, carrying its X and its Y twice.
 */
using System;
using System.Collections.Generic;
using OxyPlot;

namespace BELTEDEX
{
    public class SplineInsert : AlgorithmInterface
    {
        /// <summary>
        /// Input X values must be ascending, and at least two points are needed; with fewer points
        /// the index reads below throw.
        /// </summary>
        public List<DataPoint> GetAlgorithmData(DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<double> lstX = null)
        {
            double startX = OrgPoints[0].X;
            double endX = OrgPoints[OrgPoints.Length - 1].X;
            List<double> lstXPoints = new List<double>();
            if (lstX == null)
            {
                // Example: X from 0 to 0.05 gives about 0.01, 0.02, 0.03 and 0.04. The end points
                // are excluded, and because x accumulates in floating point, the count near endX
                // can differ by one.
                double step = 0.01;
                for (double x = startX + step; x < endX; x += step)
                {
                    lstXPoints.Add(x);
                }
            }
            else
            {
                // The caller's list is used as the same object.
                lstXPoints = lstX;
            }

            int n = OrgPoints.Length;
            double[] h = new double[n];
            double[] m = new double[n];
            double[] a = new double[n];
            double[] b = new double[n];
            double[] Rt = new double[n];

            // h holds interval widths and m the chord slopes; equal neighbouring X values give a
            // zero width and an Infinity or NaN slope.
            for (int i = 0; i < n - 1; i++)
            {
                h[i] = OrgPoints[i + 1].X - OrgPoints[i].X;
                m[i] = (OrgPoints[i + 1].Y - OrgPoints[i].Y) / h[i];
            }
            // For each interior node the slope equation a·d[i-1] + 2·d[i] + b·d[i+1] = Rt[i] is
            // built. For equal spacing a = b = 0.5, so Rt[i] = 1.5·(m[i-1] + m[i]).
            for (int i = 1; i < n - 1; i++)
            {
                a[i] = h[i] / (h[i - 1] + h[i]);
                b[i] = h[i - 1] / (h[i - 1] + h[i]);
                Rt[i] = 3 * (a[i] * m[i - 1] + b[i] * m[i]);
            }

            double[] g = new double[n];
            double[] up = new double[n];
            double[] down = new double[n];
            double fisrtKk = (OrgPoints[0].Y - OrgPoints[1].Y) / (OrgPoints[0].X - OrgPoints[1].X);
            double lastKk = (OrgPoints[n - 1].Y - OrgPoints[n - 2].Y) / (OrgPoints[n - 1].X - OrgPoints[n - 2].X);

            // The end slopes are set by hand. At the start it is 1.5 times the first chord slope.
            // At the end it is the plain last chord slope, which is lastKk. They are known terms of
            // the first and last interior equations.
            down[0] = 3 * m[0] / 2;
            down[n - 1] = lastKk;
            // Moves the known end slopes to the right-hand side, so the system solved below has
            // unknowns only at nodes 1 to n-2.
            Rt[1] -= a[1] * down[0];
            Rt[n - 2] -= b[n - 2] * down[n - 1];

            // Forward sweep: g holds the reduced superdiagonal and up the reduced right-hand side
            // of the tridiagonal system.
            g[1] = b[1] / 2;
            for (int i = 2; i < n - 2; i++)
            {
                g[i] = b[i] / (2 - g[i - 1] * a[i]);
            }

            up[1] = Rt[1] / 2;
            for (int i = 2; i < n - 1; i++)
            {
                up[i] = (Rt[i] - a[i] * up[i - 1]) / (2 - a[i] * g[i - 1]);
            }

            // Back substitution fills down[1] to down[n-2] with the node slopes, while down[0] and
            // down[n-1] keep the fixed end values.
            down[n - 2] = up[n - 2];
            for (int i = n - 3; i > 0; i--)
            {
                down[i] = up[i] - g[i] * down[i + 1];
            }

            int xCount = lstXPoints.Count;
            double[] fResultY = new double[xCount];
            for (int j = 0; j < xCount; j++)
            {
                // A linear scan finds the first node whose X exceeds the target, then steps back
                // one. Example: with nodes at X 0, 1 and 2, target 1.5 stops at 2, then iR becomes
                // 1, the interval [1, 2].
                int iR = 0;
                for (iR = 0; iR < n; iR++)
                {
                    if (lstXPoints[j] < OrgPoints[iR].X)
                    {
                        break;
                    }
                }

                iR--;
                Console.WriteLine(iR);
                // A target below the first X gives -1, and one at or past the last X gives the
                // last index. Both become NaN, except a target exactly at the last X, which takes
                // that node's Y.
                if (iR == -1 || iR == OrgPoints.Length - 1)
                {
                    if (iR == -1)
                    {
                        fResultY[j] = double.NaN;
                    }
                    if (iR == OrgPoints.Length - 1 && lstXPoints[j] == OrgPoints[iR].X)
                        fResultY[j] = OrgPoints[iR].Y;
                    else
                    {
                        fResultY[j] = double.NaN;
                    }
                    continue;
                }

                // ratio and ratio2 are the squared end weights. At the midpoint both are 0.25, so
                // y1 = (Y0 + Y1)/2 and the slope terms add h·(d0 - d1)/8; at the left node the
                // result is exactly its Y.
                double ratio = (lstXPoints[j] - OrgPoints[iR + 1].X) / (OrgPoints[iR].X - OrgPoints[iR + 1].X);
                ratio *= ratio;

                double ratio2 = (lstXPoints[j] - OrgPoints[iR].X) / (OrgPoints[iR + 1].X - OrgPoints[iR].X);
                ratio2 *= ratio2;

                double y1 = ratio * (1.0 + 2.0 * (lstXPoints[j] - OrgPoints[iR].X) / (OrgPoints[iR + 1].X - OrgPoints[iR].X)) * OrgPoints[iR].Y
                        + ratio2 * (1.0 + 2.0 * (lstXPoints[j] - OrgPoints[iR + 1].X) / (OrgPoints[iR].X - OrgPoints[iR + 1].X)) * OrgPoints[iR + 1].Y;

                double y = ratio * (lstXPoints[j] - OrgPoints[iR].X) * down[iR] + ratio2 * (lstXPoints[j] - OrgPoints[iR + 1].X) * down[iR + 1];

                y += y1;
                fResultY[j] = y;
            }

            List<DataPoint> lstResult = new List<DataPoint>();
            for (int j = 0; j < xCount; j++)
            {
                // NaN marks targets outside the input range. They are left out, so the output can
                // be shorter than the X list.
                if (!double.IsNaN(fResultY[j]))
                {
                    DataPoint dp = new DataPoint(lstXPoints[j], fResultY[j]);
                    lstResult.Add(dp);
                }
            }

            // A new list replaces whatever the caller passed by ref.
            lstStandPointDiff = new List<StandPointDiff>();

            foreach (DataPoint dp in OrgPoints)
            {
                StandPointDiff standPointDiff = new StandPointDiff(dp.X, dp.Y, dp.Y);
                lstStandPointDiff.Add(standPointDiff);
            }
            return lstResult;
        }
    }
}
