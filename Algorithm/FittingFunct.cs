using System;
using System.Linq;
using MathNet.Numerics;

namespace BELTEDEX.Algorithm
{
    /// <summary>
    /// 最小二乘拟合函数；拟合失败时返回少于两个值的数组
    /// </summary>
    public static class FittingFunct
    {
        /// <summary>
        /// 直线拟合 y = a + b*x
        /// </summary>
        /// <param name="y">Y值</param>
        /// <param name="x">X值</param>
        /// <returns>[截距a, 斜率b]</returns>
        public static double[] Linear(double[] y, double[] x)
        {
            try
            {
                var line = Fit.Line(x, y);
                return new double[] { line.A, line.B };
            }
            catch (Exception)
            {
                return new double[0];
            }
        }

        /// <summary>
        /// 多项式拟合 y = a0 + a1*x + ... + an*x^n
        /// </summary>
        /// <param name="y">Y值</param>
        /// <param name="x">X值</param>
        /// <param name="degree">最高阶数n</param>
        /// <returns>系数，从常数项开始</returns>
        public static double[] Polyfit(double[] y, double[] x, int degree)
        {
            try
            {
                return Fit.Polynomial(x, y, degree);
            }
            catch (Exception)
            {
                return new double[0];
            }
        }

        /// <summary>
        /// 对数拟合 y = b + m*log10(x)
        /// </summary>
        /// <param name="y">Y值</param>
        /// <param name="x">X值，须大于0</param>
        /// <returns>[截距b, log10(x)的斜率m]</returns>
        public static double[] LOGEST(double[] y, double[] x)
        {
            return Linear(y, x.Select(Math.Log10).ToArray());
        }
    }
}
