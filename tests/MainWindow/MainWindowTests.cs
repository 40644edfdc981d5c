using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using BELTEDEX.SystemConfiguration;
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
        private readonly TestDb db = new TestDb();
        private readonly string savedConfig = MonitorConfigurationService.strFile;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "BELTEDEX-main-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> standIns = new List<Process>();

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            MonitorConfigurationService.strFile = Path.Combine(dir, "BELTEDEXConfig.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "BELTEDEXConfig.ini"), MonitorConfigurationService.strFile);
        }

        public void Dispose()
        {
            foreach (Process p in standIns) { p.Kill(); p.WaitForExit(); }
            MonitorConfigurationService.strFile = savedConfig;
            db.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>Starts the analyzer stand-in (stubs/InstrumentStandIn) on ip:port.</summary>
        private void StartStandIn(string number, string ip, int port)
        {
            Process p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3}",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstrumentStandIn.exe"), number, port, ip))
            { UseShellExecute = false, RedirectStandardOutput = true });
            standIns.Add(p);
            Assert.Contains("监听", p.StandardOutput.ReadLine());
        }

        private static FmMain OpenMain()
        {
            FmMain fm = new FmMain();
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        [Fact]
        public void StartListsTheDevicesAndShowsTheCurrentStatus()
        {
            new RepeaterService().AddByDefault("COM1", "127.0.0.2", 6611, "BX-0001");
            using (FmMain fm = OpenMain())
            {
                TreeView tree = Field<TreeView>(fm, "tvRepeater");
                Assert.Equal("荧光分析仪_BX-0001", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("BX-0001", fm.CurrRepeater.EquipModel);
                Assert.Contains(Field<ToolStripStatusLabel>(fm, "tsslCommStatus").Text, new[] { "网络正常", "网络异常" });
                Assert.Equal("通信方式：UDP  IP地址：127.0.0.2  端口号：6611  ", Field<ToolStripStatusLabel>(fm, "tsslCommMode").Text);
                Assert.NotEqual(-1, tree.Nodes[0].Nodes[0].ImageIndex);
            }
        }

        [Fact]
        public void AnalyzerDialogAddsAndEditsAndRefusesBadInput()
        {
            using (FmMain fm = OpenMain())
            {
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
                    port.Text = "端口";
                    Click(dialog, "btnSave_Click");
                    string code = protocol.Text;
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
                Assert.Equal("二号机_BX-0100", Field<TreeView>(fm, "tvRepeater").Nodes[0].Nodes[0].Text);
                Assert.Equal("二号机", new RepeaterService().GetAll().Single().RepeaterNameCH);
            }
        }

        [Fact]
        public void MonitorConfigurationShowsAndSavesTheSettings()
        {
            using (FmMonitorConfiguration fm = new FmMonitorConfiguration())
            {
                fm.Show();
                Application.DoEvents();
                Assert.Equal("6601", Field<TextBox>(fm, "txtLocalPort").Text);
                Assert.Equal("255.255.255.255", Field<TextBox>(fm, "txtBroadcastIP").Text);
                Field<TextBox>(fm, "txtLocalPort").Text = "6602";
                Field<TextBox>(fm, "txtBroadcastIP").Text = "127.0.0.2";
                Assert.Equal(new[] { "保存成功！" }, Run(() => Click(fm, "btnSave_Click")));
            }
            MonitorConfiguration saved = new MonitorConfigurationService().GetConfiguration();
            Assert.Equal(6602, saved.LocalPort);
            Assert.Equal("127.0.0.2", saved.BroadcastIP);
        }
    }
}
