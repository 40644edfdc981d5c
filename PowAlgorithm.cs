/*
 * Samples the fitted power curve at evenly spaced X values between the first and last given
 * points, or at the caller's X list, and returns those points. It also replaces lstStandPointDiff
 * with one entry per given point, pairing the measured Y with the fitted Y. Points are assumed
 * ordered by X, because only the first and last X set the sampling range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELTEDEX.Algorithm;
using OxyPlot;
 

namespace BELTEDEX
{
    /// <summary>
    /// Fits y = a·x^b to the given points with LOGEST on log10 y (log10 y = log10 a + b·log10 x)
    /// and samples the fitted curve.
    /// </summary>
    public class PowAlgorithm : AlgorithmInterface
    {
        /// <summary>
        /// Sampling step used when no X list is given.
        /// </summary>
        double min = 0.01;

        #region AlgorithmInterface 成员

        public List<OxyPlot.DataPoint> GetAlgorithmData(OxyPlot.DataPoint[] OrgPoints, ref List<StandPointDiff> lstStandPointDiff, List<double> lstX = null)
        {
            double x0 = OrgPoints[0].X;
            double xn = OrgPoints[OrgPoints.Length - 1].X;

            List<double> lstXValue = new List<double>();
            double x;
            if (lstX == null)
            {
                double step = min;
                // Both ends are excluded. For example, x0 = 1 and xn = 2 give about 99 values,
                // from 1.01 up to just below 2; the exact count depends on floating-point
                // accumulation.
                for (x = x0 + step; x < xn; x += step)
                {
                    lstXValue.Add(x);
                }
            }
            else
            {
                lstXValue = lstX;
            }

            List<DataPoint> lstRetList = new List<DataPoint>();


            int lenX = OrgPoints.Length;
            double[] GivenY = new double[lenX],
                   GivenX = new double[lenX];
            for (int i = 0; i < lenX; i++)
            {
                GivenX[i] = OrgPoints[i].X;
                // A Y value of zero or less gives a logarithm of -Infinity or NaN, which goes
                // straight into the fit.
                GivenY[i] = Math.Log10(OrgPoints[i].Y);
            }

            double[] results = BELTEDEX.Algorithm.FittingFunct.LOGEST(GivenY, GivenX);
            // With fewer than two coefficients an empty curve is returned, and lstStandPointDiff
            // keeps whatever the caller passed in.
            if (results.Length < 2)
                return lstRetList;

            // The intercept is a log10 value, so it is raised back to a power of ten. For example,
            // results of 1 and 2 give a = 10 and b = 2, so the fitted value at x = 3 is 90.
            double a = Math.Pow(10, results[0]);
            double b = results[1];
            foreach (double xx in lstXValue)
            {
                x = xx;
                DataPoint item = new DataPoint(x, a * Math.Pow(x, b));


                lstRetList.Add(item);
            }
            lstStandPointDiff = new List<StandPointDiff>();
            foreach (DataPoint dataPoint in OrgPoints)
            {
                StandPointDiff standPointDiff = new StandPointDiff(dataPoint.X,dataPoint.Y, a * Math.Pow(dataPoint.X, b));
                lstStandPointDiff.Add(standPointDiff);
            }
            return lstRetList;
        }

        #endregion
    }
}
