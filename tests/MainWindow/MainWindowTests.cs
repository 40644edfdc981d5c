using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using BELTEDEX.Protocol;
using BELTEDEX.SystemConfiguration;
using BELTEDEX.TransportProtocol;
using Xunit;
using static BELTEDEX.Tests.ModalDialogs;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// The main window's jobs (issues 5 and 6), each on a copy of the shipped database and of the
    /// shipped settings, against the analyzer stand-in where a device must answer.
    /// </summary>
    [Collection("database")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a fresh database and settings
        /// copy, removed in Dispose.
        /// </summary>
        private readonly TestDb db = new TestDb();
        /// <summary>
        /// strFile is static; the test's value is put back in Dispose.
        /// </summary>
        private readonly string savedConfig = MonitorConfigurationService.strFile;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "BELTEDEX-main-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> standIns = new List<Process>();
        private readonly List<Form> forms = new List<Form>();

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            // Settings are read and saved through this copy, never the shipped file.
            MonitorConfigurationService.strFile = Path.Combine(dir, "BELTEDEXConfig.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "BELTEDEXConfig.ini"), MonitorConfigurationService.strFile);
        }

        public void Dispose()
        {
            // Closing (not only disposing) runs FormClosed, which closes the device link.
            foreach (Form f in forms) { f.Close(); f.Dispose(); }
            // Each analyzer process is waited for after Kill, so none outlives the test or still
            // holds its address and port.
            foreach (Process p in standIns) { p.Kill(); p.WaitForExit(); }
            MonitorConfigurationService.strFile = savedConfig;
            db.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>Starts the analyzer stand-in (stubs/InstrumentStandIn) on ip:port.</summary>
        private void StartStandIn(string number, string ip, int port)
        {
            // The executable takes number, port, then ip, in a different order from this method's
            // parameters.
            Process p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3}",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstrumentStandIn.exe"), number, port, ip))
            { UseShellExecute = false, RedirectStandardOutput = true });
            standIns.Add(p);
            // Blocks until the first output line, which must say it is listening, so no command is
            // sent before it can answer.
            Assert.Contains("监听", p.StandardOutput.ReadLine());
        }

        /// <summary>Runs stubs/standin-netns.sh (stand-ins in a network namespace of this run's own).</summary>
        private static void NetNs(string args, int port)
        {
            // The script path is relative to the output folder, set as WorkingDirectory.
            ProcessStartInfo info = new ProcessStartInfo("bash", "../../../../stubs/standin-netns.sh " + args)
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            // The script reads the port from BX_PORT, not from its arguments.
            info.EnvironmentVariables["BX_PORT"] = port.ToString();
            using (Process p = Process.Start(info)) { p.WaitForExit(); }
        }

        private FmMain OpenMain()
        {
            FmMain fm = new FmMain();
            forms.Add(fm);
            fm.Show();
            // Lets the load and first paint handlers run before the test reads any control.
            Application.DoEvents();
            return fm;
        }

        [Fact]
        public void StartListsTheDevicesAndShowsTheCurrentStatus()
        {
            new RepeaterService().AddByDefault("COM1", "127.0.0.2", 6611, "BX-0001");
            FmMain fm = OpenMain();
            TreeView tree = Field<TreeView>(fm, "tvRepeater");
            Assert.Equal("荧光分析仪_BX-0001", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("BX-0001", fm.CurrRepeater.EquipModel);
            // With no device answering, either status text is accepted.
            Assert.Contains(Field<ToolStripStatusLabel>(fm, "tsslCommStatus").Text, new[] { "网络正常", "网络异常" });
            // The exact text, two trailing spaces included.
            Assert.Equal("通信方式：UDP  IP地址：127.0.0.2  端口号：6611  ", Field<ToolStripStatusLabel>(fm, "tsslCommMode").Text);
            Assert.NotEqual(-1, tree.Nodes[0].Nodes[0].ImageIndex);
        }

        [Fact]
        public void AnalyzerDialogAddsAndEditsAndRefusesBadInput()
        {
            FmMain fm = OpenMain();
            // Each Save fixes one more field, so the messages come in the order the dialog checks:
            // name, model, port, protocol, then success.
            List<string> said = Run(() => Click(fm, "tsbAdd_Click"), dialog =>
            {
                TextBox name = Field<TextBox>(dialog, "txtRepeaterNameCH");
                TextBox model = Field<TextBox>(dialog, "txtEquipModel");
                ComboBox port = Field<ComboBox>(dialog, "cbEquipPort");
                TextBox protocol = Field<TextBox>(dialog, "txtMonitorProtocolCode");
                name.Text = "";
                model.Text = "";
                Click(dialog, "btnSave_Click");
                name.Text = "一号机";
                Click(dialog, "btnSave_Click");
                model.Text = "BX-0100";
                // A non-numeric port must be refused.
                port.Text = "端口";
                Click(dialog, "btnSave_Click");
                string code = protocol.Text;
                // The protocol field comes filled in; it is cleared for one Save and then put
                // back.
                protocol.Text = "";
                Click(dialog, "btnSave_Click");
                protocol.Text = code;
                port.Text = "6601";
                Click(dialog, "btnSave_Click");
            });
            Assert.Equal(new[] { "分析仪名称不能为空！", "设备编号不能为空！", "设备端口填写错误，必须为数字！", "请选择通信协议！", "添加成功，设备编号为：BX-0100" }, said);
            Assert.Equal("一号机", fm.CurrRepeater.RepeaterNameCH);

            said = Run(() => Click(fm, "tsbEdit_Click"), dialog =>
            {
                Assert.Equal("一号机", Field<TextBox>(dialog, "txtRepeaterNameCH").Text);
                Field<TextBox>(dialog, "txtRepeaterNameCH").Text = "二号机";
                Click(dialog, "btnSave_Click");
            });
            Assert.Equal(new[] { "修改成功！" }, said);
            // Tree nodes read name_model.
            Assert.Equal("二号机_BX-0100", Field<TreeView>(fm, "tvRepeater").Nodes[0].Nodes[0].Text);
            Assert.Equal("二号机", new RepeaterService().GetAll().Single().RepeaterNameCH);
        }

        [Fact]
        public void MonitorConfigurationShowsAndSavesTheSettings()
        {
            using (FmMonitorConfiguration fm = new FmMonitorConfiguration())
            {
                fm.Show();
                Application.DoEvents();
                // These values come from the shipped settings file.
                Assert.Equal("6601", Field<TextBox>(fm, "txtLocalPort").Text);
                Assert.Equal("255.255.255.255", Field<TextBox>(fm, "txtBroadcastIP").Text);
                Field<TextBox>(fm, "txtLocalPort").Text = "6602";
                Field<TextBox>(fm, "txtBroadcastIP").Text = "127.0.0.2";
                Assert.Equal(new[] { "保存成功！" }, Run(() => Click(fm, "btnSave_Click")));
            }
            // A new service reads the file again, so this checks what was written.
            MonitorConfiguration saved = new MonitorConfigurationService().GetConfiguration();
            Assert.Equal(6602, saved.LocalPort);
            Assert.Equal("127.0.0.2", saved.BroadcastIP);
        }

        [Fact]
        public void SearchListsEachAnsweringInstrumentOnceAndAddsIt()
        {
            // Saved before FmMain opens, so the window and the search use the 10.211.0.x
            // addresses.
            MonitorConfiguration settings = new MonitorConfigurationService().GetConfiguration();
            settings.LocalIP = "10.211.0.1";
            settings.LocalPort = 6641;
            settings.BroadcastIP = "10.211.0.255";
            new MonitorConfigurationService().SaveConfiguration(settings);
            // Stops anything a failed run left behind before starting the two instruments.
            NetNs("stop", 6641);
            NetNs("start BX-0001 BX-0002", 6641);
            try
            {
                FmMain fm = OpenMain();
                string[] listed = null;
                List<string> said = Run(() => Click(fm, "tsbSearch_Click"), form =>
                {
                    // Message boxes are answered by Run itself; only the search window is driven
                    // here.
                    if (!(form is FmInstrumentSearch)) return;
                    DataGridView grid = Field<DataGridView>(form, "dataGridViewForDevices");
                    // The search form loads the port from settings after it opens.
                    WaitFor(() => Field<TextBox>(form, "txtXPort").Text == "6641");
                    Click(form, "btnFind_Click");
                    WaitFor(() => grid.Rows.Count == 2);
                    // A further 1.5 s with a condition that never holds keeps the UI pumping, so a
                    // late second answer would show as an extra row.
                    WaitFor(() => false, 1500);
                    // Cells 1 and 2 are model and IP; sorting keeps the comparison independent of
                    // answer order.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value).OrderBy(t => t).ToArray();
                    grid.SelectAll();
                    Click(form, "btnAdd_Click");
                    // The second Add must refuse both devices as already added; each click shows
                    // one message box with one line per device.
                    Click(form, "btnAdd_Click");
                    form.Close();
                });
                Assert.Equal(new[] { "BX-0001 10.211.0.2", "BX-0002 10.211.0.2" }, listed);
                Assert.Equal(2, said.Count);
                Assert.Equal(2, said[0].Split('\n').Count(l => l.Contains("添加成功！")));
                Assert.Equal(2, said[1].Split('\n').Count(l => l.Contains("已添加，请勿重复添加！")));
                Assert.Equal(2, Field<TreeView>(fm, "tvRepeater").Nodes[0].Nodes.Count);
            }
            finally
            {
                // In finally, so the namespace is stopped even when an assert fails.
                NetNs("stop", 6641);
            }
        }

        [Fact]
        public void SendsEachCommandToTheSelectedDeviceAndKeepsItsAnswers()
        {
            StartStandIn("BX-0001", "127.0.0.2", 6631);
            new RepeaterService().AddByDefault("COM1", "127.0.0.2", 6631, "BX-0001");
            // FmReport and the Word export read Application.StartupPath\Report; the test host runs from the SDK's folder
            string report = Path.Combine(Application.StartupPath, "Report");
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report")))
            {
                Directory.CreateDirectory(report);
                File.Copy(file, Path.Combine(report, Path.GetFileName(file)), true);
            }
            try
            {
                FmMain fm = OpenMain();
                // ID card hex data goes under the test folder, which Dispose deletes.
                IDCardHexDataService.BasePathForIDCardData = Path.Combine(dir, "Hex");
                ToolStripComboBox commands = Field<ToolStripComboBox>(fm, "cbCommand");
                TextBox decoded = Field<TextBox>(fm, "txtDecode");
                List<string> said = Run(() =>
                {
                    // The items are copied first, since SelectedItem changes while looping.
                    foreach (object command in commands.Items.Cast<object>().ToList())
                    {
                        commands.SelectedItem = command;
                        // Only text added after this send is checked.
                        int before = decoded.TextLength;
                        Click(fm, "tsbSend_Click");
                        // more than the time stamp of the decode
                        Assert.True(decoded.Text.Substring(before).Trim().Length > "HH:mm:ss".Length, command + " 没有应答");
                    }
                });
                Assert.Empty(said);
                Assert.Contains("条码", decoded.Text);
                Assert.StartsWith("C2406", Field<ListBox>(fm, "lbIDCard").Items.Cast<string>().Single());
                Assert.Single(Field<DataGridView>(fm, "dgvTestResult").Rows);
                TestResultEx result = fm.SelectedTestResult;
                Assert.Equal(fm.CurrRepeater.RepeaterCode, result._TestResultHistory.RepeaterCode);
                Assert.Equal(result.AP_Nordatix_A4PrintDataStruct.SerialNember, result._TestResultHistory.SerialNember);
                Assert.Equal(120, result.AP_Nordatix_A4PrintDataStruct.DataPoints.Count);
                // Each command leaves exactly two log rows.
                Assert.Equal(2 * commands.Items.Count, new OmcLogService().GetAll().Count);

                Click(fm, "tsbPreview_Click");
                FmReport preview = Application.OpenForms.OfType<FmReport>().Single();
                Application.DoEvents();
                // The rendered report text is read from the viewer's first child control.
                Assert.Contains("PetsName：" + result.AP_Nordatix_A4PrintDataStruct.PetName, preview.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single().Controls[0].Text);
                preview.Close();
                // Export files go under the test folder so Dispose removes them.
                CExportWord.imagePath = Path.Combine(dir, "curve.png");
                CExportWord.imagePath2 = Path.Combine(dir, "curve2.png");
                CExportWord.saveDirectoryPath = Path.Combine(dir, "ReportDoc");
                said = Run(() => Click(fm, "tsbExportWord_Click"));
                Assert.True(File.Exists(said.Single().Substring("报告已导出：".Length)));
                // Loaded from bytes, so the Bitmap never holds the file open and the folder can be
                // deleted.
                using (System.Drawing.Bitmap curve = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(CExportWord.imagePath))))
                {
                    // the exported curve image shows the red curve, not an empty control
                    Assert.Contains(Enumerable.Range(0, curve.Width).SelectMany(x => Enumerable.Range(0, curve.Height).Select(y => curve.GetPixel(x, y))),
                        c => c.R > 200 && c.G < 80 && c.B < 80);
                }
            }
            finally
            {
                // Removes the Report copy made beside Application.StartupPath.
                Directory.Delete(report, true);
            }
        }

        [Fact]
        public void SelectingAnotherDeviceClosesTheOldLinkAndOpensItsOwn()
        {
            StartStandIn("BX-0003", "127.0.0.3", 6633);
            // Nothing answers for BX-0002; only BX-0003 has a running process.
            new RepeaterService().AddByDefault("COM1", "127.0.0.2", 6632, "BX-0002");
            new RepeaterService().AddByDefault("COM1", "127.0.0.3", 6633, "BX-0003");
            FmMain fm = OpenMain();
            TreeView tree = Field<TreeView>(fm, "tvRepeater");
            // The link opened for the first device, checked once another node is selected.
            UdpProvider first = Field<UdpProvider>(fm, "_Link");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("BX-0003"));
            // Selecting another node must close the old link and replace it with a new one.
            Assert.False(first.NetState);
            Assert.NotSame(first, Field<UdpProvider>(fm, "_Link"));
            Field<ToolStripComboBox>(fm, "cbCommand").SelectedItem = EnumFunctionProtocolType.软件版本;
            Assert.Empty(Run(() => Click(fm, "tsbSend_Click")));
            Assert.Contains("127.0.0.3", Field<ToolStripStatusLabel>(fm, "tsslCommMode").Text);
            Assert.Equal(2, new OmcLogService().GetAll().Count);
        }
    }
}
