/*
 * Pairs a standard point's reaction ratio with its theoretical concentration and an optional
 * measured concentration, and formats the concentration and the percentage deviation for display.
 * Both strings stay empty until both concentrations are non-NaN.
 */
using System;

namespace BELTEDEX
{
    public class StandPointDiff
    {
        /// <summary>
        ///理论浓度的字符串
        /// </summary>
        public string ConcentrationsStr
        {
            get
            {
                // Also empty when only the measured value is NaN, so the theoretical concentration
                // is hidden until a measurement exists.
                if (!double.IsNaN(CalcConcentrations) && !double.IsNaN(Concentrations))
                {
                    return Concentrations.ToString("f2");
                }
                else return string.Empty;
            }
        }

        /// <summary>
        /// 偏差百分比的字符串
        /// </summary>
        public string DiffStr
        {
            get
            {
                if (!double.IsNaN(CalcConcentrations) && !double.IsNaN(Concentrations))
                {
                    // The deviation is relative to the theoretical value: measured 10.5 against
                    // theoretical 10 gives |0.5| / 10 × 100 = "5.00".
                    return (Math.Abs(CalcConcentrations - Concentrations) / Concentrations * 100).ToString("f2");
                }
                else return string.Empty;

            }
        }
        /// <summary>
        /// 反应比
        /// </summary>
        public double Reactions = double.NaN;

        /// <summary>
        /// 理论浓度
        /// </summary>
        public double Concentrations = double.NaN;
        /// <summary>
        /// 检测浓度
        /// </summary>
        public double CalcConcentrations = double.NaN;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reactions">反应比</param>
        /// <param name="concentrations">理论浓度</param>
        public StandPointDiff(double reactions, double concentrations,double calcConcentrations=double.NaN)
        {
            // calcConcentrations defaults to NaN, which keeps both display strings empty.
            Reactions = reactions;
            Concentrations = concentrations;
            CalcConcentrations = calcConcentrations;
        }
    }
}
