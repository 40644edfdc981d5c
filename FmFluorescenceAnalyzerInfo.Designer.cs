namespace BELTEDEX
{
    partial class FmFluorescenceAnalyzerInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbEquipSortCode = new System.Windows.Forms.ComboBox();
            this.cbEquipManufacturerCode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEquipSortCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEquipManufacturerCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRepeaterNameCH = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRepeaterCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCommModeCode = new System.Windows.Forms.ComboBox();
            this.cbMonitorProtocolCode = new System.Windows.Forms.ComboBox();
            this.cbEquipPort = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cbEquipIP = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbSerialPortName = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.numTimeoutTimes = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numTimeoutSeconds = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCommModeCode = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMonitorProtocolCode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtEquipModel = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbLocalIP = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeoutTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeoutSeconds)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEquipSortCode
            // 
            this.cbEquipSortCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEquipSortCode.FormattingEnabled = true;
            this.cbEquipSortCode.Location = new System.Drawing.Point(220, 117);
            this.cbEquipSortCode.Name = "cbEquipSortCode";
            this.cbEquipSortCode.Size = new System.Drawing.Size(283, 20);
            this.cbEquipSortCode.TabIndex = 73;
            this.cbEquipSortCode.SelectedIndexChanged += new System.EventHandler(this.cbEquipSortCode_SelectedIndexChanged);
            // 
            // cbEquipManufacturerCode
            // 
            this.cbEquipManufacturerCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEquipManufacturerCode.FormattingEnabled = true;
            this.cbEquipManufacturerCode.Location = new System.Drawing.Point(218, 86);
            this.cbEquipManufacturerCode.Name = "cbEquipManufacturerCode";
            this.cbEquipManufacturerCode.Size = new System.Drawing.Size(283, 20);
            this.cbEquipManufacturerCode.TabIndex = 72;
            this.cbEquipManufacturerCode.SelectedIndexChanged += new System.EventHandler(this.cbEquipManufacturerCode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(196, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "--";
            // 
            // txtEquipSortCode
            // 
            this.txtEquipSortCode.Location = new System.Drawing.Point(147, 117);
            this.txtEquipSortCode.Name = "txtEquipSortCode";
            this.txtEquipSortCode.ReadOnly = true;
            this.txtEquipSortCode.Size = new System.Drawing.Size(47, 21);
            this.txtEquipSortCode.TabIndex = 46;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "设备类型：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "--";
            // 
            // txtEquipManufacturerCode
            // 
            this.txtEquipManufacturerCode.Location = new System.Drawing.Point(147, 86);
            this.txtEquipManufacturerCode.Name = "txtEquipManufacturerCode";
            this.txtEquipManufacturerCode.ReadOnly = true;
            this.txtEquipManufacturerCode.Size = new System.Drawing.Size(47, 21);
            this.txtEquipManufacturerCode.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "设备厂家：";
            // 
            // txtRepeaterNameCH
            // 
            this.txtRepeaterNameCH.Location = new System.Drawing.Point(148, 53);
            this.txtRepeaterNameCH.Name = "txtRepeaterNameCH";
            this.txtRepeaterNameCH.Size = new System.Drawing.Size(355, 21);
            this.txtRepeaterNameCH.TabIndex = 39;
            this.txtRepeaterNameCH.Text = "荧光免疫分析仪-XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "分析仪名称：";
            // 
            // txtRepeaterCode
            // 
            this.txtRepeaterCode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txtRepeaterCode.Enabled = false;
            this.txtRepeaterCode.Location = new System.Drawing.Point(148, 24);
            this.txtRepeaterCode.Name = "txtRepeaterCode";
            this.txtRepeaterCode.ReadOnly = true;
            this.txtRepeaterCode.Size = new System.Drawing.Size(355, 21);
            this.txtRepeaterCode.TabIndex = 37;
            this.txtRepeaterCode.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "分析仪代码：";
            this.label1.Visible = false;
            // 
            // cbCommModeCode
            // 
            this.cbCommModeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommModeCode.FormattingEnabled = true;
            this.cbCommModeCode.Location = new System.Drawing.Point(214, 49);
            this.cbCommModeCode.Name = "cbCommModeCode";
            this.cbCommModeCode.Size = new System.Drawing.Size(292, 20);
            this.cbCommModeCode.TabIndex = 78;
            this.cbCommModeCode.SelectedIndexChanged += new System.EventHandler(this.cbCommModeCode_SelectedIndexChanged);
            // 
            // cbMonitorProtocolCode
            // 
            this.cbMonitorProtocolCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonitorProtocolCode.FormattingEnabled = true;
            this.cbMonitorProtocolCode.Location = new System.Drawing.Point(214, 20);
            this.cbMonitorProtocolCode.Name = "cbMonitorProtocolCode";
            this.cbMonitorProtocolCode.Size = new System.Drawing.Size(292, 20);
            this.cbMonitorProtocolCode.TabIndex = 77;
            this.cbMonitorProtocolCode.SelectedIndexChanged += new System.EventHandler(this.cbMonitorProtocolCode_SelectedIndexChanged);
            // 
            // cbEquipPort
            // 
            this.cbEquipPort.FormattingEnabled = true;
            this.cbEquipPort.Location = new System.Drawing.Point(151, 201);
            this.cbEquipPort.Name = "cbEquipPort";
            this.cbEquipPort.Size = new System.Drawing.Size(356, 20);
            this.cbEquipPort.TabIndex = 75;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(45, 204);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 74;
            this.label28.Text = "设备端口：";
            // 
            // cbEquipIP
            // 
            this.cbEquipIP.FormattingEnabled = true;
            this.cbEquipIP.Location = new System.Drawing.Point(151, 172);
            this.cbEquipIP.Name = "cbEquipIP";
            this.cbEquipIP.Size = new System.Drawing.Size(356, 20);
            this.cbEquipIP.TabIndex = 73;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(57, 175);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 72;
            this.label27.Text = "设备IP：";
            // 
            // cbSerialPortName
            // 
            this.cbSerialPortName.FormattingEnabled = true;
            this.cbSerialPortName.Location = new System.Drawing.Point(151, 143);
            this.cbSerialPortName.Name = "cbSerialPortName";
            this.cbSerialPortName.Size = new System.Drawing.Size(356, 20);
            this.cbSerialPortName.TabIndex = 69;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(44, 146);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 68;
            this.label25.Text = "串口名称：";
            // 
            // numTimeoutTimes
            // 
            this.numTimeoutTimes.Location = new System.Drawing.Point(151, 111);
            this.numTimeoutTimes.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numTimeoutTimes.Name = "numTimeoutTimes";
            this.numTimeoutTimes.Size = new System.Drawing.Size(356, 21);
            this.numTimeoutTimes.TabIndex = 55;
            this.numTimeoutTimes.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numTimeoutTimes.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(44, 116);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 54;
            this.label24.Text = "超时次数：";
            this.label24.Visible = false;
            // 
            // numTimeoutSeconds
            // 
            this.numTimeoutSeconds.Location = new System.Drawing.Point(151, 79);
            this.numTimeoutSeconds.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numTimeoutSeconds.Name = "numTimeoutSeconds";
            this.numTimeoutSeconds.Size = new System.Drawing.Size(356, 21);
            this.numTimeoutSeconds.TabIndex = 53;
            this.numTimeoutSeconds.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numTimeoutSeconds.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(44, 84);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 52;
            this.label23.Text = "超时(秒)：";
            this.label23.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(200, 53);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 51;
            this.label21.Text = "--";
            // 
            // txtCommModeCode
            // 
            this.txtCommModeCode.Location = new System.Drawing.Point(151, 49);
            this.txtCommModeCode.Name = "txtCommModeCode";
            this.txtCommModeCode.ReadOnly = true;
            this.txtCommModeCode.Size = new System.Drawing.Size(47, 21);
            this.txtCommModeCode.TabIndex = 50;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(44, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 48;
            this.label22.Text = "通信方式：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(200, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 47;
            this.label19.Text = "--";
            // 
            // txtMonitorProtocolCode
            // 
            this.txtMonitorProtocolCode.Location = new System.Drawing.Point(151, 20);
            this.txtMonitorProtocolCode.Name = "txtMonitorProtocolCode";
            this.txtMonitorProtocolCode.ReadOnly = true;
            this.txtMonitorProtocolCode.Size = new System.Drawing.Size(47, 21);
            this.txtMonitorProtocolCode.TabIndex = 46;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(44, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 44;
            this.label20.Text = "监控协议：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(347, 535);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 535);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtEquipModel
            // 
            this.txtEquipModel.Location = new System.Drawing.Point(147, 157);
            this.txtEquipModel.Name = "txtEquipNumber";
            this.txtEquipModel.Size = new System.Drawing.Size(353, 21);
            this.txtEquipModel.TabIndex = 75;
            this.txtEquipModel.Text = "00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(50, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 74;
            this.label9.Text = "设备编号：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbCommModeCode);
            this.groupBox1.Controls.Add(this.cbEquipPort);
            this.groupBox1.Controls.Add(this.cbMonitorProtocolCode);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtMonitorProtocolCode);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.cbLocalIP);
            this.groupBox1.Controls.Add(this.cbEquipIP);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtCommModeCode);
            this.groupBox1.Controls.Add(this.cbSerialPortName);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.numTimeoutTimes);
            this.groupBox1.Controls.Add(this.numTimeoutSeconds);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(12, 273);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(535, 256);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通信信息";
            // 
            // cbLocalIP
            // 
            this.cbLocalIP.FormattingEnabled = true;
            this.cbLocalIP.Location = new System.Drawing.Point(151, 230);
            this.cbLocalIP.Name = "cbLocalIP";
            this.cbLocalIP.Size = new System.Drawing.Size(356, 20);
            this.cbLocalIP.TabIndex = 73;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(57, 233);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 72;
            this.label10.Text = "本机IP：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtEquipModel);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbEquipSortCode);
            this.groupBox2.Controls.Add(this.txtRepeaterCode);
            this.groupBox2.Controls.Add(this.cbEquipManufacturerCode);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtRepeaterNameCH);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtEquipManufacturerCode);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtEquipSortCode);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(535, 244);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基本信息";
            // 
            // FmFluorescenceAnalyzerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 570);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "FmFluorescenceAnalyzerInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分析仪信息";
            this.Load += new System.EventHandler(this.FmFluorescenceAnalyzerInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numTimeoutTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeoutSeconds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEquipSortCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEquipManufacturerCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRepeaterNameCH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRepeaterCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numTimeoutTimes;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numTimeoutSeconds;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtCommModeCode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtMonitorProtocolCode;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbSerialPortName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbEquipPort;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cbEquipIP;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbEquipSortCode;
        private System.Windows.Forms.ComboBox cbEquipManufacturerCode;
        private System.Windows.Forms.ComboBox cbCommModeCode;
        private System.Windows.Forms.ComboBox cbMonitorProtocolCode;
        private System.Windows.Forms.TextBox txtEquipModel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbLocalIP;
        private System.Windows.Forms.Label label10;
    }
}
