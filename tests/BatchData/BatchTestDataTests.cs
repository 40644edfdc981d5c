using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELTEDEX.BatchData;
using BELTEDEX.BatchData.YGAlgorithm;
using OxyPlot;
using Xunit;

namespace BELTEDEX.Tests
{
    public class BatchTestDataTests
    {
        /// <summary>
        /// A measured curve of 100 points (X = 1..100) at 10, with a peak at 30 (60 90 110 90 60 on
        /// 28..32), a peak at 70 (160 210 160 on 69..71) scaled by k, and a spike of 500 at 50 that
        /// lies outside both peak windows.
        /// </summary>
        internal static List<DataPoint> Curve(double k)
        {
            // Index i holds X = i + 1, so y[29] = 110 is the top of the first peak at X = 30.
            double[] y = Enumerable.Repeat(10.0, 100).ToArray();
            y[27] = 60; y[28] = 90; y[29] = 110; y[30] = 90; y[31] = 60;
            y[68] = 160 * k; y[69] = 210 * k; y[70] = 160 * k;
            // The windows of Peaks() are 20..40 and 60..80, so X = 50 is in neither, and the peak
            // search must not pick the 500 spike.
            y[49] = 500;
            return y.Select((v, i) => new DataPoint(i + 1, v)).ToList();
        }

        internal static List<PeakDataInfo> Peaks()
        {
            return new List<PeakDataInfo> { new PeakDataInfo("X1", 20, 40, 5), new PeakDataInfo("X2", 60, 80, 3) };
        }

        internal static List<TCPostion> TCs()
        {
            // The last argument selects the formula: 0 gives P1/P2 and 6 gives P1/(P1+P2), as the
            // asserts below check.
            return new List<TCPostion> { new TCPostion(0, 1, -1, 0), new TCPostion(0, 1, -1, 6) };
        }

        [Fact]
        public void BatchTestFindsPeaksInTheirWindowsAndComputesFormulasAndStatistics()
        {
            BatchTestData bt1 = new BatchTestData(Curve(1), new YGAreaAvageAlgorthm(), Peaks(), TCs());
            BatchTestData bt2 = new BatchTestData(Curve(2), new YGAreaAvageAlgorthm(), Peaks(), TCs());

            // X1 = (60+90+110+90+60)/5 = 82, X2 = (160+210+160)/3 * k.
            Assert.Equal(new[] { 30, 70 }, bt1.LstPeakDataInfo.Select(p => p.PeakXIndex));
            Assert.Equal(82, bt1.LstPData[0], 9);
            Assert.Equal(530 / 3.0, bt1.LstPData[1], 9);
            Assert.Equal(1060 / 3.0, bt2.LstPData[1], 9);
            // P1/P2 and P1/(P1+P2).
            Assert.Equal(82 / (530 / 3.0), bt1.LstTCCalcValue[0], 9);
            Assert.Equal(82 / (82 + 530 / 3.0), bt1.LstTCCalcValue[1], 9);

            DataTable dt = BatchTestData.GetCalcDataTable(new List<BatchTestData> { bt1, bt2 });
            Assert.Equal(new[] { "X1", "X2", "P1/P2", "P1/(P1+P2)", "X1位置", "X2位置" }, dt.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // The values are strings with five decimals: 82 / 176.667 = 0.46415 for bt1 and 82 /
            // 353.333 = 0.23208 for bt2.
            Assert.Equal(new object[] { "P1/P2", "0.46415", "0.23208" }, dt.Rows[2].ItemArray);
            Assert.Equal(new object[] { "X2位置", "70", "70" }, dt.Rows[5].ItemArray);

            // X2 over the two tests: 530/3 and 1060/3: mean 265, population SD 265/3, CV 1/3.
            List<BatchTestStatistics> stats = BatchTestData.GetAvageBatchTestStatistics(new List<BatchTestData> { bt1, bt2 });
            // One entry per table row, in the same order, so stats[1] is X2.
            Assert.Equal(6, stats.Count);
            Assert.Equal(265, stats[1].Avage, 9);
            Assert.Equal(265 / 3.0, stats[1].DesvE, 9);
            Assert.Equal(1 / 3.0, stats[1].CV, 9);
            Assert.Equal(1060 / 3.0, stats[1].Max, 9);
            Assert.Equal(530 / 3.0, stats[1].Min, 9);

            // Equal readings have deviation 0, also where rounding makes E[x²] < mean².
            Assert.Equal(0, new BatchTestStatistics(new List<double> { 0.1, 0.1, 0.1 }).DesvE);
        }

        [Fact]
        public void RefreshWithFewerPeaksComputesAsANewTest()
        {
            BatchTestData bt = new BatchTestData(Curve(1), new YGAreaAvageAlgorthm(), Peaks(), TCs());
            List<PeakDataInfo> onePeak = Peaks().Take(1).ToList();
            // Cutting to one peak must give the same formula values as building the test from
            // scratch with that one peak.
            bt.Reflesh(onePeak, TCs());
            Assert.Equal(new BatchTestData(Curve(1), new YGAreaAvageAlgorthm(), onePeak, TCs()).LstTCCalcValue, bt.LstTCCalcValue);
        }
    }
}
