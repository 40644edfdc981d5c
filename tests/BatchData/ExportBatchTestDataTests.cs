using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELTEDEX.BatchData;
using BELTEDEX.BatchData.YGAlgorithm;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("file dialogs")]
    public class ExportBatchTestDataTests
    {
        static List<List<BatchTestData>> Groups()
        {
            BatchTestData Test(double k) => new BatchTestData(BatchTestDataTests.Curve(k), new YGAreaAvageAlgorthm(), BatchTestDataTests.Peaks(), BatchTestDataTests.TCs());
            return new List<List<BatchTestData>> { new List<BatchTestData> { Test(1), Test(2) }, new List<BatchTestData> { Test(0.5) } };
        }

        /// <summary>
        /// Runs the export with its save dialog and message box answered, then reads the workbook
        /// back: for each sheet its name, its cell texts by reference and its merged ranges.
        /// </summary>
        static List<(string Name, Dictionary<string, string> Cells, string[] Merges)> ExportAndRead(System.Action<ExportBatchTestData> export)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            try
            {
                using (DialogDriver driver = new DialogDriver(path))
                {
                    export(new ExportBatchTestData());
                    Assert.Equal(1, driver.FileDialogs);
                    Assert.Equal(1, driver.MessageBoxes);
                }
                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
                {
                    Assert.Empty(new OpenXmlValidator().Validate(doc));
                    WorkbookPart wb = doc.WorkbookPart;
                    return wb.Workbook.Sheets.Elements<Sheet>().Select(s =>
                    {
                        Worksheet ws = ((WorksheetPart)wb.GetPartById(s.Id)).Worksheet;
                        return ((string)s.Name,
                            ws.Descendants<Cell>().ToDictionary(c => (string)c.CellReference, c => c.InnerText),
                            ws.Descendants<MergeCell>().Select(m => (string)m.Reference).ToArray());
                    }).ToList();
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ExportWithConcentrationsWritesOneSheetPerGroupAndASummary()
        {
            var sheets = ExportAndRead(e => e.ExportBatchTestDataByList(Groups(), new List<double> { 1.5, 20 }));

            Assert.Equal(new[] { "组1", "组2", "组统计信息" }, sheets.Select(s => s.Name));
            // Group 1 (2 tests, 2 peaks, 2 formulas): the group label beside the 7 table rows, the
            // concentration beside the 6 statistics rows, X1's mean 82 on the first of them.
            var g1 = sheets[0];
            Assert.Equal(new[] { "E1:E7", "F2:F7" }, g1.Merges);
            Assert.Equal("组1", g1.Cells["E1"]);
            Assert.Equal("1.5", g1.Cells["F2"]);
            Assert.Equal("X1", g1.Cells["A2"]);
            Assert.Equal("82.00000", g1.Cells["G2"]);
            Assert.Equal("0.46415", g1.Cells["B4"]);
            Assert.Equal("10.00", g1.Cells["B10"]);
            var summary = sheets[2];
            Assert.Contains("A1:D1", summary.Merges);
            Assert.Equal("峰区间定义", summary.Cells["A1"]);
            Assert.Equal(new[] { "X2", "60", "80", "3" }, new[] { "A4", "B4", "C4", "D4" }.Select(c => summary.Cells[c]));
        }

        [Fact]
        public void ExportWithoutConcentrationsWritesPeaksRatiosAndTheOriginalData()
        {
            var sheets = ExportAndRead(e => e.ExportBatchTestDataByList(Groups(), "批量"));

            Assert.Equal(new[] { "批量", "原数据" }, sheets.Select(s => s.Name));
            var main = sheets[0];
            Assert.Equal(new[] { "A1:D1", "A5:J5", "A6:A11", "B7:B11", "A12:A17", "B13:B17" }, main.Merges);
            Assert.Equal("组1", main.Cells["A6"]);
            // Peak X1 and the ratio X1/X2 of the first test of group 1: 82 and 82 / (530/3).
            Assert.Equal("82", main.Cells["I7"]);
            Assert.Equal("X1/X2", main.Cells["H9"]);
            Assert.Equal((82 / (530 / 3.0)).ToString("f5"), main.Cells["I9"]);
            Assert.Equal("70", main.Cells["J11"]);
            // The original readings: one column per test, 100 rows; the spike at X 50.
            var org = sheets[1];
            Assert.Equal("500", org.Cells["C50"]);
            Assert.Equal(300, org.Cells.Count);
        }

        [Fact]
        public void ExportWithoutConcentrationsTakesFewerFormulasThanRatioRowsAndAMissingP2()
        {
            // Three peaks (X3 around the spike at 50), one formula of P1 alone: its ratio cell stays
            // empty; the peak and position rows are written.
            List<PeakDataInfo> peaks = BatchTestDataTests.Peaks();
            peaks.Add(new PeakDataInfo("X3", 45, 55, 1));
            BatchTestData test = new BatchTestData(BatchTestDataTests.Curve(1), new YGAreaAvageAlgorthm(), peaks, new List<TCPostion> { new TCPostion(0, -1, -1, 1) });
            var main = ExportAndRead(e => e.ExportBatchTestDataByList(new List<List<BatchTestData>> { new List<BatchTestData> { test } }, "批量"))[0];

            Assert.Equal("255", main.Cells["I10"]);
            Assert.DoesNotContain("I11", main.Cells.Keys);
            Assert.Equal("50", main.Cells["I15"]);
        }
    }
}
