using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELTEDEX.BatchData;
using BELTEDEX.BatchData.YGAlgorithm;
using Xunit;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so only one DialogDriver is answering
    /// this test's dialogs at a time.
    /// </summary>
    [Collection("file dialogs")]
    public class BatchTestDataFileTests
    {
        [Fact]
        public void SavedBatchFileOpensToTheSameData()
        {
            // A random name keeps runs apart; the finally below deletes the file even when an
            // assert fails.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            var groups = new List<List<BatchTestData>>
            {
                new List<BatchTestData> { new BatchTestData(BatchTestDataTests.Curve(1), new YGAreaAvageAlgorthm(), BatchTestDataTests.Peaks(), BatchTestDataTests.TCs()) },
                new List<BatchTestData>
                {
                    new BatchTestData(BatchTestDataTests.Curve(2), new YGAreaAvageAlgorthm(), BatchTestDataTests.Peaks(), BatchTestDataTests.TCs()),
                    new BatchTestData(BatchTestDataTests.Curve(0.5), new YGAreaAvageAlgorthm(), BatchTestDataTests.Peaks(), BatchTestDataTests.TCs()),
                },
            };
            try
            {
                // The save opens exactly one file dialog, which the driver fills with the path;
                // the file is read back only after the driver is disposed.
                using (DialogDriver driver = new DialogDriver(path))
                {
                    Assert.True(BatchTestDataFile.SaveBatchTestDataFile(BatchTestDataTests.Peaks(), BatchTestDataTests.TCs(), new List<double> { 1.5, 20 }, groups));
                    Assert.Equal(1, driver.FileDialogs);
                }

                BatchTestDataFormData data = BatchTestDataFile.OpenBatchTestDataFile(path);
                Assert.Equal(new[] { "X1 20 40 5", "X2 60 80 3" }, data.LstPeakDataInfo.Select(p => string.Join(" ", p.IndexStr, p.StartIndex, p.EndIndex, p.Count)));
                Assert.Equal(new[] { "0 1 -1 0", "0 1 -1 6" }, data.lstTCPostion.Select(t => string.Join(" ", t.P1, t.P2, t.P3, t.FormulaIndex)));
                Assert.Equal(new[] { 1.5, 20 }, data.lstBCNDData);
                // Group sizes 1 and 2 check that the nesting of groups survives the round trip,
                // not just the flat list of tests.
                Assert.Equal(new[] { 1, 2 }, data.lstGroupBatchTestData.Select(g => g.Count));
                for (int g = 0; g < groups.Count; g++)
                {
                    for (int t = 0; t < groups[g].Count; t++)
                    {
                        BatchTestData saved = groups[g][t], read = data.lstGroupBatchTestData[g][t];
                        Assert.Equal(saved.LstData, read.LstData);
                        Assert.Equal(saved.LstDataPoint.Select(p => p.X), read.LstDataPoint.Select(p => p.X));
                        Assert.Equal(saved.LstPData, read.LstPData);
                        Assert.Equal(saved.LstTCCalcValue, read.LstTCCalcValue);
                    }
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
