using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class ResultServiceTests
    {
        [Fact]
        public void TestResultsDoctorsAndResultDescriptionsAreKept()
        {
            using (new TestDb())
            {
                TestResultHistoryService results = new TestResultHistoryService();
                DateTime t = new DateTime(2024, 5, 6, 7, 8, 9);
                foreach (string item in new[] { "CRP", "SAA" })
                {
                    TestResultHistory h = TestResultHistory.CreateTestResultHistory(results.GetMaxID() + 1, "R1", 1, item, "0001");
                    h.DetectionTime = item == "CRP" ? t : t.AddDays(1);
                    results.Add(h);
                }
                Assert.Equal(2, new TestResultHistoryService().GetMaxID());
                // Rows come newest DetectionTime first, so SAA (one day later) comes before CRP.
                Assert.Equal(new[] { "SAA", "CRP" }, new TestResultHistoryService().GetListByQuery("R1", t, t.AddDays(1)).Select(h => h.TestRsultNameCH));
                // A null name or start puts no bound on that field; an end of exactly t still
                // includes CRP at t and leaves out SAA.
                Assert.Equal("CRP", new TestResultHistoryService().GetListByQuery(null, null, t).Single().TestRsultNameCH);

                // The ID passed is 0, yet record 1 changes, so Modify finds the row by fields
                // other than the ID.
                TestResultHistory changed = TestResultHistory.CreateTestResultHistory(0, "R1", 1, "CRP", "0001");
                changed.Doctor = "李医生";
                changed.DetectionTime = t;
                results.Modify(changed);
                Assert.Equal("李医生", new TestResultHistoryService().GetByTestResultHistoryID(1).Doctor);
                Assert.Equal(t, new TestResultHistoryService().GetByTestResultHistoryID(1).DetectionTime);
                results.Delete(new TestResultHistoryService().GetByName("SAA"));
                Assert.Single(new TestResultHistoryService().GetAll());
                Assert.True(new TestResultHistoryService().ClearAll());
                Assert.Empty(new TestResultHistoryService().GetAll());

                DoctorService doctors = new DoctorService();
                doctors.Add(Doctor.CreateDoctor(doctors.GetMaxID() + 1, "王医生"));
                doctors.Add(new List<Doctor> { Doctor.CreateDoctor(doctors.GetMaxID() + 2, "赵医生") });
                doctors.Modify(Doctor.CreateDoctor(1, "王大夫"));
                Assert.Equal(new[] { "王大夫", "赵医生" }, new DoctorService().GetAll().Select(d => d.DoctorNameCN));
                doctors.Delete(new DoctorService().GetByName("赵医生"));
                Assert.Equal(1, new DoctorService().GetMaxID());
            }

            // strFile is static and outlives TestDb, so the file and the setting are restored in
            // finally even if an assert fails.
            string csv = Path.Combine(Path.GetTempPath(), "BELTEDEX-test-" + Guid.NewGuid().ToString("N") + ".csv");
            string shipped = ResultDescriptionService.strFile;
            try
            {
                // The header row is skipped. "0@10" is lower and upper limit. The quoted field
                // keeps its comma, and "<br>" becomes Environment.NewLine. The second CRP row must
                // not replace the first.
                File.WriteAllText(csv, "项目名称,参考范围,检测范围,结果说明,诊断意见\nCRP,0@10,0@200,\"偏高,<br>炎症\",复查\nCRP,1@2,,,\n", Encoding.UTF8);
                ResultDescriptionService.strFile = csv;
                ResultDescription crp = new ResultDescriptionService().GetResultDescription()["CRP"];
                Assert.Equal(10, crp.ReferenceRangeUpperLimit);
                Assert.Equal(200, crp.DetectionRangeUpperLimit);
                Assert.Equal("偏高," + Environment.NewLine + "炎症", crp.ResultDescriptionString);
                Assert.Equal("复查", crp.DiagnosticOpinionString);
                ResultDescriptionService.strFile = csv + ".missing";
                // A missing file yields null rather than an exception.
                Assert.Null(new ResultDescriptionService().GetResultDescription());
            }
            finally
            {
                ResultDescriptionService.strFile = shipped;
                File.Delete(csv);
            }
        }
    }
}
