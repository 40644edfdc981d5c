using System.Collections.Generic;
using System.Linq;
using BELTEDEX.BatchData;
using BELTEDEX.Protocol.Decode;
using OxyPlot;
using Xunit;

namespace BELTEDEX.Tests
{
    public class DataPointsAdpterTests
    {
        static List<IDCard_Coefficient> Coefficients(params double[] values)
        {
            // Each coefficient's ID is its position in the list.
            return values.Select((v, i) => new IDCard_Coefficient(new byte[8]) { ID = i, Coefficient = v }).ToList();
        }

        [Fact]
        public void IdCardCurvesGiveCalibrationPointsForAFit()
        {
            IDCardContent card = new IDCardContent();
            card.IDCard_CurveDatas = new List<IDCard_CurveData>
            {
                // The (0, 0) slot is empty and skipped; the sixth reaction has no concentration.
                new IDCard_CurveData { ID = 0, IDCard_Curve_Concentrations = Coefficients(0, 1, 2, 4, 0), IDCard_Curve_Reactions = Coefficients(0.2, 1.2, 2.2, 4.2, 0, 7) },
                new IDCard_CurveData { ID = 1, IDCard_Curve_Concentrations = Coefficients(1, 10), IDCard_Curve_Reactions = Coefficients(2, 6) },
            };

            Dictionary<int, List<DataPoint>> curves = new DataPointsAdpter().GetDataPoints(card);

            // One curve per IDCard_CurveData, keyed by its ID.
            Assert.Equal(new[] { 0, 1 }, curves.Keys);
            // The pair at index 0, (0, 0.2), is kept although its concentration is 0; only index
            // 4, where both values are 0, is dropped.
            Assert.Equal(new[] { new DataPoint(0, 0.2), new DataPoint(1, 1.2), new DataPoint(2, 2.2), new DataPoint(4, 4.2) }, curves[0]);
            Assert.Equal(new[] { new DataPoint(1, 2), new DataPoint(10, 6) }, curves[1]);

            // The standards lie on y = 0.2 + x.
            FitTests.CheckFit(new LinearFitAlgorithm(), curves[0].ToArray(), new[] { 3.0 }, new[] { 3.2 }, new[] { 0.2, 1.2, 2.2, 4.2 });
        }
    }
}
