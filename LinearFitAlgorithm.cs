/*
 * Fits a straight line y = a + b·x to the calibration points and evaluates it at the requested X
 * values, or at only the first and last point's X when none are given. For every input point it
 * also records the measured Y next to the fitted Y in lstStandPointDiff.
 */
using System;
using System.Collections.Generic;
using OxyPlot;

namespace BELTEDEX
{
    //线性拟合
    public  class LinearFitAlgorithm : AlgorithmInterface
    {
        /// <summary>
        /// 计算拟合数据
        /// </summary>
        /// <param name="OrgPoints">计算点曲线坐标（X为企标物质量浓度，Y为试剂卡T线和C线条带光密度值比）</param>
        public List<DataPoint> GetAlgorithmData(DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<Double> lstX = null)
        {
            //获取计算点曲线起始坐标
            double StartX = OrgPoints[0].X;
            // The default range comes from the first and last elements, so it spans the data only
            // if OrgPoints is ordered by X. An empty array throws here.
            double EndX = OrgPoints[OrgPoints.Length - 1].X;
            if (lstX == null)
            {
                lstX = new List<double>();
                lstX.Add(StartX);
                lstX.Add(EndX);
            }

            //保存计算后的曲线数据
            List<DataPoint> ListCalculatePoints = new List<DataPoint>();

            int cnt = OrgPoints.Length;
            double[] yi = new double[cnt];
            double[] xi = new double[cnt];
            for (int i = 0; i < cnt; i++)
            {
                xi[i] = OrgPoints[i].X;
                yi[i] = OrgPoints[i].Y;
            }
            // The result is read as intercept then slope. With fewer than two values, an empty
            // curve is returned and lstStandPointDiff is left as passed in.
            double[] a = BELTEDEX.Algorithm.FittingFunct.Linear(yi, xi);
            if (a.Length < 2) return ListCalculatePoints;

            double value_a = a[0];
            double value_b = a[1];
            
            foreach (double x in lstX)
            {
                DataPoint point = new DataPoint(x, value_a + value_b * x);
                ListCalculatePoints.Add(point);
            }

            lstStandPointDiff = new List<StandPointDiff>();
            foreach (DataPoint p in OrgPoints)
            {
                // Example: with a = 1 and b = 2, the point (3, 6.5) is stored with fitted value 7.
                StandPointDiff sp = new StandPointDiff(p.X, p.Y, value_a + p.X * value_b);
                lstStandPointDiff.Add(sp);
            }
            return ListCalculatePoints;
        }
    }
}
