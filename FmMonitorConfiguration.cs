using System;
using System.Windows.Forms;
using BELTEDEX.Common;
using BELTEDEX.SystemConfiguration;

namespace BELTEDEX
{
    /// <summary>
    /// 监控参数设置：显示并保存 config\BELTEDEXConfig.ini 中的通信参数
    /// </summary>
    public class FmMonitorConfiguration : Form
    {
        private MonitorConfigurationService _MonitorConfigurationService = new MonitorConfigurationService();
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtLocalIP;
        private TextBox txtLocalPort;
        private TextBox txtUDPRecvTimeout;
        private TextBox txtBroadcastIP;
        private Button btnSave;

        public FmMonitorConfiguration()
        {
            InitializeComponent();
            // The fields are filled on Load, where a failed read shows a message box instead of
            // escaping from the constructor.
            this.Load += new EventHandler(FmMonitorConfiguration_Load);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtLocalIP = new TextBox();
            this.txtLocalPort = new TextBox();
            this.txtUDPRecvTimeout = new TextBox();
            this.txtBroadcastIP = new TextBox();
            this.btnSave = new Button();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "本机IP：", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLocalIP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "本机端口：", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLocalPort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "接收超时：", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtUDPRecvTimeout, 1, 2);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "广播地址：", AutoSize = true }, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtBroadcastIP, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 4);
            this.txtLocalIP.Width = 160;
            this.txtLocalPort.Width = 160;
            this.txtUDPRecvTimeout.Width = 160;
            this.txtBroadcastIP.Width = 160;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FmMonitorConfiguration
            // 
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FmMonitorConfiguration";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查看设置";
        }

        private void FmMonitorConfiguration_Load(object sender, EventArgs e)
        {
            try
            {
                MonitorConfiguration mo = _MonitorConfigurationService.GetConfiguration();
                txtLocalIP.Text = mo.LocalIP;
                txtLocalPort.Text = mo.LocalPort.ToString();
                txtUDPRecvTimeout.Text = mo.UDPRecvTimeout.ToString();
                txtBroadcastIP.Text = mo.BroadcastIP;
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ushort localPort;
            int udpRecvTimeout;
            // Both values must parse before anything is saved. The port must be 0 to 65535, with
            // no sign or blanks. The timeout accepts any int, including zero and negative values.
            if (!ushort.TryParse(txtLocalPort.Text, out localPort) || !int.TryParse(txtUDPRecvTimeout.Text, out udpRecvTimeout))
            {
                MsgBox.Error("端口和接收超时必须为数字！");
                return;
            }
            MonitorConfiguration mo = new MonitorConfiguration();
            // The addresses are stored as entered, with only surrounding whitespace removed.
            mo.LocalIP = txtLocalIP.Text.Trim();
            mo.LocalPort = localPort;
            mo.UDPRecvTimeout = udpRecvTimeout;
            mo.BroadcastIP = txtBroadcastIP.Text.Trim();
            // The form closes only after a successful save; on failure it stays open with the
            // entered text kept.
            if (_MonitorConfigurationService.SaveConfiguration(mo))
            {
                MsgBox.Information("保存成功！");
                this.Close();
            }
            else
            {
                MsgBox.Error("保存失败！");
            }
        }
    }
}
