/*
 * Fits y = m·log10(x) + b to the standard points using FittingFunct.LOGEST and samples the fitted
 * curve. It also records, for each standard point, its measured Y next to the fitted value.
 * OrgPoints must be non-empty and sorted by X, since the first and last entries set the sampling
 * range.
 */
using BELTEDEX.Algorithm;
using OxyPlot;
using System;
using System.Collections.Generic;

namespace BELTEDEX
{
    /// <summary>
    /// 对数算法
    /// </summary>
    public class LogAlgorithm : AlgorithmInterface
    {
        public List<DataPoint> GetAlgorithmData(DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<double> lstX = null)
        {
            // An empty OrgPoints throws here. X values of zero or below make Math.Log10 return
            // -Infinity or NaN later on.
            var gapMin = OrgPoints[0].X;
            var gapMax = OrgPoints[OrgPoints.Length - 1].X;

            //计算出所有曲线上的点
            var listX = new List<double>();
            if (lstX == null)
            {
                var gapDis = 0.01;
                // Sampling steps by 0.01 and excludes both ends; for X from 1 to 1.05 it gives
                // roughly 1.01, 1.02, 1.03 and 1.04, though floating-point accumulation can shift
                // the last step.
                for (double idx = gapMin + gapDis; idx < gapMax; idx += gapDis)
                {
                    listX.Add(idx);
                }
            }
            else
            {
                listX = lstX;
            }

            List<DataPoint> dataPoint = new List<DataPoint>();


            int valueCount = OrgPoints.Length;
            double[] ys = new double[valueCount];
            double[] xs = new double[valueCount];
            for (int idx = 0; idx < valueCount; idx++)
            {
                xs[idx] = OrgPoints[idx].X;
                ys[idx] = OrgPoints[idx].Y;
            }
            // The slope m is read from index 1 and the intercept b from index 0.
            double[] linePara = FittingFunct.LOGEST(ys, xs);
            if (linePara.Length < 2)
            {
                return dataPoint;
            }
            double m = linePara[1];
            double b = linePara[0];
            foreach (double x in listX)
            {
                var value = new DataPoint(x, m * Math.Log10(x) + b);
                dataPoint.Add(value);
            }

            // The list is replaced only once the fit succeeds; the early return above leaves the
            // caller's list untouched.
            lstStandPointDiff = new List<StandPointDiff>();
            foreach (var item in OrgPoints)
            {
                var standPointDiff = new StandPointDiff(item.X, item.Y, m * Math.Log10(item.X) + b);
                lstStandPointDiff.Add(standPointDiff);
            }


            return dataPoint;
        }
    }
}
