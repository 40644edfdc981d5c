/*
 * Computes one value per position entry from a data array, combining up to three indexed samples
 * with the formula chosen by FormulaIndex. When the method returns, the result holds one value per
 * entry, in entry order, so it lines up index for index with the entry list. A null entry list
 * gives an empty result.
 */
using System.Collections.Generic;

namespace BELTEDEX.BatchData
{
    public class PAlgorithm
    {
        /// <summary>
        /// An index of -1 marks an unused operand. Other indexes are read from lstData before the
        /// try block, so an out-of-range index throws out of this method instead of being caught.
        /// </summary>
        public static List<double> GetAlgorithmData(double[] lstData, List<TCPostion> lstTCPostion)
        {
            List<double> lstAlgorithmData = new List<double>();
            if (lstTCPostion == null) return lstAlgorithmData;

            foreach (TCPostion tcp in lstTCPostion)
            {
                // fResult stays 0 when a needed index is -1 or when no case computes a value for
                // FormulaIndex.
                double fResult = 0;
                double dValue1 = tcp.P1 == -1 ? 0 : lstData[tcp.P1];
                double dValue2 = tcp.P2 == -1 ? 0 : lstData[tcp.P2];
                double dValue3 = tcp.P3 == -1 ? 0 : lstData[tcp.P3];
                // The catch swallows any exception and the entry still gets fResult. Double
                // division by zero does not throw; it yields Infinity or NaN, and that value is
                // added unchanged.
                try
                {
                    switch (tcp.FormulaIndex)
                    {
                        #region
                        // Example: P1 = 0, P2 = 1 and lstData {6, 3} give 6 / 3 = 2.
                        case 0://T/C
                            //P1除以P2
                            if (tcp.P1 != -1 && tcp.P2 != -1)
                            {
                                fResult = dValue1 / dValue2;
                            }
                            break;
                        case 1://P1

                            if (tcp.P1 != -1)
                            {
                                fResult = dValue1;
                            }
                            break;
                        case 2://T+C
                            if (tcp.P1 != -1 && tcp.P2 != -1)
                            {
                                fResult = dValue1 + dValue2;
                            }
                            break;
                        case 3://T+C+S(T+C+T')
                            if (tcp.P1 != -1 && tcp.P2 != -1 && tcp.P3 != -1)
                            {
                                fResult = dValue1 + dValue2 + dValue3;
                            }
                            break;
                        // Example: values 4, 6 and 5 give (4 + 6) / 5 = 2.
                        case 4://(T+C)/N
                            if (tcp.P1 != -1 && tcp.P2 != -1 && tcp.P3 != -1)
                            {
                                fResult = (dValue1 + dValue2) / dValue3;
                            }
                            break;
                        case 5://T/(T+C+S)
                            if (tcp.P1 != -1 && tcp.P2 != -1 && tcp.P3 != -1)
                            {
                                // Example: values 2, 3 and 5 give 2 / (2 + 3 + 5) = 0.2.
                                fResult = dValue1 / (dValue1 + dValue2 + dValue3);
                            }
                            break;
                        case 6://T/(T+C)
                            if (tcp.P1 != -1 && tcp.P2 != -1)
                            {
                                fResult = dValue1 / (dValue1 + dValue2);
                            }
                            break;
                        case 7://T/(C+N)
                            if (tcp.P1 != -1 && tcp.P2 != -1 && tcp.P3 != -1)
                            {
                                fResult = dValue1 / (dValue2 + dValue3);
                            }
                            break;
                        case 8://SLOPE
                            break;
                        case 9://P1-P2
                            break;
                        case 10://C+N
                            break;
                        case 11://T/N/S
                            if (tcp.P1 != -1 && tcp.P2 != -1 && tcp.P3 != -1)
                            {
                                // Divides left to right: values 12, 2 and 3 give (12 / 2) / 3 = 2.
                                fResult = dValue1 / dValue2 / dValue3;
                            }
                            break;
                        #endregion
                    }
                }
                catch
                {
                }
                lstAlgorithmData.Add(fResult);
            }
            return lstAlgorithmData;
        }
    }
}
