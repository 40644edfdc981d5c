/*
 * Holds three peak positions with the index of the formula that combines them; BatchTestData uses
 * FormulaIndex to pick the row label from FormateStr.
 */
using OxyPlot;

namespace BELTEDEX.BatchData
{
    public class TCPostion
    {
        public int P1 = 0;
        public int P2 = 0;
        public int P3 = 0;

        public int FormulaIndex;

        public TCPostion(int p1, int p2, int p3, int formulaIndex)
        {
            P1 = p1;
            P2 = p2;
            P3 = p3;
            FormulaIndex = formulaIndex;
        }

    }
}
