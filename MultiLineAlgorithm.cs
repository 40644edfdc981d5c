/*
 * Fits a polynomial of degree MaxCount to the calibration points and evaluates it along a grid of
 * X values, by default spaced 0.01 between the first and last point. It also records each input
 * point's measured Y beside the polynomial's value there. Coefficients are applied from the
 * constant term upward, as listNum[i]·x^i.
 */
using System;
using System.Collections.Generic;
using OxyPlot;

namespace BELTEDEX
{
    //多项式拟合
    public class MultiLineAlgorithm : AlgorithmInterface
    {
        /// <summary>
        /// Passed to Polyfit as the highest power. A public field, so callers may change it before
        /// fitting.
        /// </summary>
        public int MaxCount = 2;//待拟合曲线的多项式最高阶数

        /// <summary>
        /// 计算拟合数据
        /// </summary>
        /// <param name="OrgPoints">计算点曲线坐标（X为企标物质量浓度，Y为试剂卡T线和C线条带光密度值比）</param>
        public List<DataPoint> GetAlgorithmData(DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<Double> lstX = null)
        {
            //获取计算点曲线起始坐标
            double StartX = OrgPoints[0].X;
            double EndX = OrgPoints[OrgPoints.Length - 1].X;
            if (lstX == null)
            {
                lstX = new List<double>();
                // The grid excludes both endpoints. For example, StartX 0 and EndX 0.05 give 0.01
                // to 0.04. Because the step is added repeatedly in floating point, the last value
                // can land just below EndX and add one extra point.
                double step = 0.01;
                for (double i = StartX + step; i < EndX; i += step)
                {
                    lstX.Add(i);
                }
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

            double[] listNum = BELTEDEX.Algorithm.FittingFunct.Polyfit(yi, xi, MaxCount);

            // A null result or fewer than two coefficients returns an empty curve and leaves
            // lstStandPointDiff unchanged.
            if (listNum == null || listNum.Length < 2) return ListCalculatePoints;
            int listNumCount = listNum.Length;
            foreach (double x in lstX)
            {
                double Y = 0;
                for (int i = 0; i < listNumCount; i++)
                {
                    // Power-series evaluation. Example: coefficients [1, 0, 2] at x = 3 give 1 + 0
                    // + 18 = 19.
                    Y += listNum[i] * Math.Pow(x, i);
                }
                DataPoint point = new DataPoint(x, Y);//该企标物质量分数/浓度值
                ListCalculatePoints.Add(point);
            }
            lstStandPointDiff = new List<StandPointDiff>();
            foreach (DataPoint p in OrgPoints)
            {
                double y = 0;
                for (int i = 0; i < listNumCount; i++)
                {
                    y += listNum[i] * Math.Pow(p.X, i);
                }
                StandPointDiff sp = new StandPointDiff(p.X, p.Y, y);
                lstStandPointDiff.Add(sp);
            }
            return ListCalculatePoints;
        }
    }
}
