/*
 * Pairs a standard's reaction value and known concentration with a calculated concentration, and
 * formats the relative error as a percentage for display.
 */
using System;

namespace BELTEDEX
{
    public class StandPointDiff
    {
        public StandPointDiff(double reactions, double concentrations, double calcConcentrations = double.NaN)
        {
            this.Reactions = reactions;
            this.Concentrations = concentrations;
            this.CalcConcentrations = calcConcentrations;
        }
        public double Reactions = double.NaN;
        public double Concentrations = double.NaN;
        public double CalcConcentrations = double.NaN;

        /// <summary>
        /// Empty until both concentrations are set, so rows without a calculated value show no
        /// concentration.
        /// </summary>
        public string ConcentrationsStr
        {
            get
            {
                if (!double.IsNaN(CalcConcentrations) && !double.IsNaN(Concentrations))
                {
                    return Concentrations.ToString("f2");
                }
                else
                    return string.Empty;
            }
        }

        public string DiffStr
        {
            get
            {
                if (!double.IsNaN(CalcConcentrations) && !double.IsNaN(Concentrations))
                {
                    // Example: Concentrations 10 and CalcConcentrations 9.5 give 0.5 / 10 * 100 =
                    // 5, shown as "5.00". A zero Concentrations yields Infinity or NaN from double
                    // division, not an exception.
                    return (Math.Abs(CalcConcentrations - Concentrations) / Concentrations * 100).ToString("f2");
                }
                else
                    return string.Empty;
            }
        }
    }

}
