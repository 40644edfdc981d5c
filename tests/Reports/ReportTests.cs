using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using BELTEDEX.Protocol;
using Microsoft.Reporting.WinForms;
using A = DocumentFormat.OpenXml.Drawing;

namespace BELTEDEX.Tests
{
    public class ReportTests
    {
        private static string TempDir()
        {
            // A random name keeps parallel or repeated runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void PreviewShowsTheResultAndRebindsOnANewTitle()
        {
            AP_Nordatix_A4PrintDataStruct a4 = new AP_Nordatix_A4PrintDataStruct
            {
                PetName = "旺财", MasterName = "张三", AnimalClassType = 1, AgeByMonth = 14, SampleNember = "S001",
                DateTime = new AP_Nordatix_DateTime(new byte[] { 56, 3, 9, 10, 30, 0 }),
            };
            a4.SubItemInfomationDescriptionList.Add(new AP_Nordatix_SubItemInfomationDescription { SubItemName = "CRP", TestResult = "12", Unit = "mg/L", ReferenceRangeLowerLimitString = "0", ReferenceRangeUpperLimitString = "10" });
            TestResultEx result = new TestResultEx(null, a4, null);
            ReportParamClass param = new ReportParamClass
            {
                PetsName = result.AP_Nordatix_A4PrintDataStruct.PetName, PetsOwnerName = a4.MasterName, AnimalSpecies = a4.AnimalClassTypeString,
                PetsSex = a4.EnumPetSexTypeString, PetsAge = a4.AgeString, SampleNo = a4.SampleNember, DetectionTime = a4.DateTime.DateTime.ToString("yyyy-MM-dd HH:mm:ss"),
            };

            // FmReport reads Application.StartupPath\Report\ReportA4.rdlc; the test host runs from the SDK's folder
            string rdlc = Path.Combine(Application.StartupPath, "Report", "ReportA4.rdlc");
            Directory.CreateDirectory(Path.GetDirectoryName(rdlc));
            // Overwrites so that a copy left by an earlier run does not make the copy fail.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "ReportA4.rdlc"), rdlc, true);
            try
            {
                using (FmReport fm = new FmReport(param, result.AP_Nordatix_A4PrintDataStruct.SubItemInfomationDescriptionList))
                {
                    fm.Show();
                    // Lets the form handle its pending messages so the viewer has filled in its
                    // text before it is read.
                    Application.DoEvents();
                    Control report = fm.Controls.OfType<ReportViewer>().Single().Controls[0];
                    // The trailing newline makes each value match as a whole line rather than as a
                    // prefix. AgeByMonth 14 shows as 1岁2月 because 14 = 1 × 12 + 2.
                    foreach (string line in new[] { "ReportTitle：动物研究所", "PetsName：旺财", "PetsOwnerName：张三", "AnimalSpecies：猫", "PetsAge：1岁2月", "SampleNo：S001", "DetectionTime：2026-03-09 10:30:00", "ClinicalSymptoms： " })
                        Assert.Contains(line + Environment.NewLine, report.Text);
                    Assert.Contains("ParamName1=项目名称  data1=CRP  ParamName2=检测结果  data2=12  ParamName3=单位  data3=mg/L  ParamName4=参考范围  data4=0-10", report.Text);

                    Control title = fm.Controls.Find("txtTitle", true).Single();
                    Button button = (Button)fm.Controls.Find("btnTitle", true).Single();
                    title.Text = "宠物医院";
                    button.PerformClick();
                    Assert.Contains("ReportTitle：宠物医院" + Environment.NewLine, report.Text);
                    // An empty title leaves the previous title in place instead of blanking it.
                    title.Text = "";
                    button.PerformClick();
                    Assert.Contains("ReportTitle：宠物医院" + Environment.NewLine, report.Text);
                }
            }
            finally
            {
                // Removes only the copied file; the Report folder stays in the SDK's folder.
                File.Delete(rdlc);
            }
        }

        [Fact]
        public void WordExportFillsBookmarksAndImages()
        {
            string dir = TempDir();
            string curve = Path.Combine(dir, "curve.png");
            using (Bitmap bmp = new Bitmap(120, 60))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawLine(Pens.Black, 0, 59, 119, 0);
                bmp.Save(curve, ImageFormat.Png);
            }
            string curve2 = Path.Combine(dir, "curve2.png");
            new TestResultImage().CreateImage(new List<TestResultRcetangle> { new TestResultRcetangle { x1 = 0, x2 = 10, x3 = 20, x4 = 40, TestResultValue = 12 } })
                .Save(curve2, ImageFormat.Png);
            // the test host is not in the program's folder: images and report in a folder of the test's own,
            // named with '\\' as the program names them
            CExportWord.imagePath = dir + "\\curve.png";
            CExportWord.imagePath2 = dir + "\\curve2.png";
            CExportWord.saveDirectoryPath = dir + "\\ReportDoc";

            Dictionary<string, string> dict = new Dictionary<string, string> { { "PetsName", "旺财" }, { "SampleNo", "S001" }, { "TestResult", "CRP 12 mg/L" }, { "picture", curve2 } };
            string file = new CExportWord().ExportReportInfo(dict, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "荧光免疫检测报告单.doc"));
            // Only the prefix is fixed; the rest of the file name varies from run to run.
            Assert.StartsWith(CExportWord.saveDirectoryPath + "\\荧光免疫检测报告单", file);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
            {
                MainDocumentPart main = doc.MainDocumentPart;
                // Keyed by bookmark name, so a duplicate name would make ToDictionary throw. The
                // value is the element holding the bookmark.
                Dictionary<string, OpenXmlElement> marks = main.Document.Body.Descendants<BookmarkStart>().ToDictionary(b => b.Name.Value, b => b.Parent);
                Assert.Equal("旺财", marks["PetsName"].InnerText);
                Assert.Equal("S001", marks["SampleNo"].InnerText);
                Assert.Equal("CRP 12 mg/L", marks["TestResult"].InnerText);
                // A bookmark with no entry in the dictionary is left empty.
                Assert.Equal("", marks["PetsOwnerName"].InnerText);
                // the fixed curve images are written last and replace a "picture" given in the dictionary
                foreach (var pair in new[] { new { mark = "picture", png = curve }, new { mark = "检测结果提示", png = curve2 } })
                {
                    // Single() also proves the dictionary's picture was replaced, not added beside
                    // the fixed image.
                    string id = marks[pair.mark].Descendants<A.Blip>().Single().Embed;
                    using (Stream s = main.GetPartById(id).GetStream())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        // The PNG must be embedded byte for byte as written.
                        Assert.Equal(File.ReadAllBytes(pair.png), ms.ToArray());
                    }
                }
            }
        }

        [Fact]
        public void ResultImagePlacesMarkersInTheirRanges()
        {
            TestResultRcetangle clamped = new TestResultRcetangle { x1 = 0, x2 = 10, x3 = 20, x4 = 40, TestResultValue = 50 };
            List<TestResultRcetangle> rows = new List<TestResultRcetangle>
            {
                new TestResultRcetangle { x1 = 0, x2 = 10, x3 = 20, x4 = 40, TestResultValue = 30 },
                new TestResultRcetangle { x1 = 0, x2 = 0, x3 = 10, x4 = 10, TestResultValue = 5 },
                clamped,
            };
            using (Bitmap map = new TestResultImage().CreateImage(rows))
            {
                // Each of the three rows is 17 pixels high (rows start at 0, 17 and 34), and each
                // of the three range boxes is 90 wide: 3 × 17 = 51 and 3 × 90 = 270.
                Assert.Equal(new Size(270, 51), map.Size);
                // row 0: third box, 180 + 45 - 3 = 222 .. 228
                Assert.Equal(255, map.GetPixel(225, 6).A);
                // Only one marker is drawn per row, so the middle box of row 0 stays transparent.
                Assert.Equal(0, map.GetPixel(135, 6).A);
                // row 1: only the middle range, 90 + 45 - 3 = 132 .. 138
                Assert.Equal(255, map.GetPixel(135, 17 + 6).A);
                // With x3 equal to x4 the third range is empty, so 5 can only land in the middle
                // box.
                Assert.Equal(0, map.GetPixel(225, 17 + 6).A);
                // row 2: 50 clamped to x4, 180 + 90 - 3 = 267
                Assert.Equal(40, clamped.TestResultValue);
                // The marker would run from 267 to 273, past the 270 width, so the probe sits just
                // inside its left edge.
                Assert.Equal(255, map.GetPixel(268, 34 + 6).A);
                Assert.Equal(0, map.GetPixel(225, 34 + 6).A);
            }
        }

        [Fact]
        public void ReportSettingKeepsOneValuePerKey()
        {
            // settingXmlPath is static and shared, so it is restored even when an assertion fails.
            string saved = ReportSetting.settingXmlPath;
            ReportSetting.settingXmlPath = Path.Combine(TempDir(), "ReportSetting.xml");
            try
            {
                // A missing file or key reads as an empty string.
                Assert.Equal("", ReportSetting.GetSettingByKey(ReportSetting.ReportName));
                Assert.True(ReportSetting.SetSetting(ReportSetting.ReportName, "动物研究所"));
                Assert.True(ReportSetting.SetSetting(ReportSetting.PaperType, "A4"));
                Assert.True(ReportSetting.SetSetting(ReportSetting.ReportName, "宠物医院"));
                Assert.Equal("宠物医院", ReportSetting.GetSettingByKey(ReportSetting.ReportName));
                Assert.Equal("A4", ReportSetting.GetSettingByKey(ReportSetting.PaperType));
                // Three SetSetting calls on two keys leave two elements, so a repeated key updates
                // in place.
                Assert.Equal(2, System.Xml.Linq.XDocument.Load(ReportSetting.settingXmlPath).Root.Elements("Setting").Count());
            }
            finally
            {
                ReportSetting.settingXmlPath = saved;
            }
        }
    }
}
