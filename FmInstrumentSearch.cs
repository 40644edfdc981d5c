/*
 * Finds instruments on the local network by UDP broadcast and saves the selected ones as repeater
 * records. On load, Initialize runs from the thread pool but marshals onto the UI thread to read
 * the monitor settings, set up the UDP provider if a current repeater exists, and clear the grid.
 * The Find button broadcasts a search command. Each verified reply is decoded as a command-10
 * reply, answered, and added once per instrument-number/IP pair, with a DeviceInfo in the row's
 * Tag. The Add button passes the tagged DeviceInfo objects to the repeater service. Closing the
 * form closes both transports.
 */
using BELTEDEX.Common;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.TransportProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Model;
using BELTEDEX.SystemConfiguration;

namespace BELTEDEX
{
    public class FmInstrumentSearch : Form
    {

        private SplitContainer splitContainer1;
        private Button btnFind;
        private System.Windows.Forms.Timer timerForPolling;
        private DataGridView dataGridViewForDevices;
        private Button btnGetConfig;
        private TextBox txtXPort;
        private Label label12;
        private ComboBox cbLocalIP;
        private Label label11;
        private DataGridViewTextBoxColumn dataGridViewLabelXColumn7;
        private DataGridViewTextBoxColumn dataGridViewLabelXColumn8;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button btnAdd;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 所有设备使用的串口信息所属串口
        /// </summary>
        private SerialPortProvider _SerialPortSender = null;
        /// <summary>
        /// 所有设备使用的网口信息所属串口 
        /// </summary>
        private UDPBroadcastProvider _UdpSender = null;
        //本机IP和端口，广播IP和端口
        private string broadcastIP = "255.255.255.255";
        /// <summary>
        /// Replaced by BindLocalIP from the monitor configuration; this value, not the combo box,
        /// is the one passed to the UDP provider.
        /// </summary>
        private string localIP = "127.0.0.1";
        /// <summary>
        /// Also comes from the configuration. It is stored as the port of each discovered device,
        /// while the grid shows the reply's source port.
        /// </summary>
        private int localPort = 6601;
        private int UDPRecvTimeout = 6;

        /// <summary>
        /// Passed into every send and receive log entry. AddToDatabase points it at each device it
        /// looks up or adds.
        /// </summary>
        Repeater currRepeater;
        OmcLogBussiness _OmcLogBussiness = new OmcLogBussiness();
        AP_Nordatix_DecoderForCommand10 AP_Nordatix_DecoderForCommand10 = new AP_Nordatix_DecoderForCommand10();
        /// <summary>
        /// Keyed by instrument number, an underscore and the reply's IP address, so one instrument
        /// answering from two addresses gets two rows.
        /// </summary>
        Dictionary<string, DeviceInfo> DicDeviceInfo = new Dictionary<string, DeviceInfo>();
        /// <summary>
        /// Running row number for the first column; it keeps counting after the grid is cleared.
        /// </summary>
        int index = 1;
        FmLoading fmLoading = null;
        AP_Nordatix_EncoderFactory AP_Nordatix_EncoderFactory = new AP_Nordatix_EncoderFactory();
        public FmInstrumentSearch()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split. The top panel holds the config, find and add buttons and the
        /// local IP and port boxes. The bottom panel holds a read-only, full-row-select grid with
        /// four columns. The method also hooks the button clicks and the Load, FormClosing and
        /// FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtXPort = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbLocalIP = new System.Windows.Forms.ComboBox();
            this.btnGetConfig = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.dataGridViewForDevices = new System.Windows.Forms.DataGridView();
            this.dataGridViewLabelXColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLabelXColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerForPolling = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.txtXPort);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.cbLocalIP);
            this.splitContainer1.Panel1.Controls.Add(this.btnGetConfig);
            this.splitContainer1.Panel1.Controls.Add(this.btnFind);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewForDevices);
            this.splitContainer1.Size = new System.Drawing.Size(967, 322);
            this.splitContainer1.SplitterDistance = 61;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(418, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(111, 36);
            this.btnAdd.TabIndex = 10067;
            this.btnAdd.Text = "添加仪器";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtXPort
            // 
            this.txtXPort.Location = new System.Drawing.Point(796, 20);
            this.txtXPort.Name = "txtXPort";
            this.txtXPort.Size = new System.Drawing.Size(144, 21);
            this.txtXPort.TabIndex = 10065;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(749, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 10064;
            this.label12.Text = "端口：";
            // 
            // cbLocalIP
            // 
            this.cbLocalIP.FormattingEnabled = true;
            this.cbLocalIP.Location = new System.Drawing.Point(594, 21);
            this.cbLocalIP.Name = "cbLocalIP";
            this.cbLocalIP.Size = new System.Drawing.Size(144, 20);
            this.cbLocalIP.TabIndex = 10066;
            // 
            // btnGetConfig
            // 
            this.btnGetConfig.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetConfig.Location = new System.Drawing.Point(127, 12);
            this.btnGetConfig.Name = "btnGetConfig";
            this.btnGetConfig.Size = new System.Drawing.Size(111, 36);
            this.btnGetConfig.TabIndex = 0;
            this.btnGetConfig.Text = "查看设置";
            this.btnGetConfig.UseVisualStyleBackColor = true;
            this.btnGetConfig.Click += new System.EventHandler(this.btnGetConfig_Click);
            // 
            // btnFind
            // 
            this.btnFind.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.Location = new System.Drawing.Point(274, 12);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(111, 36);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "查找仪器";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(535, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 10063;
            this.label11.Text = "本机IP：";
            // 
            // dataGridViewForDevices
            // 
            this.dataGridViewForDevices.AllowUserToAddRows = false;
            this.dataGridViewForDevices.AllowUserToDeleteRows = false;
            this.dataGridViewForDevices.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewForDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewForDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLabelXColumn7,
            this.dataGridViewLabelXColumn8,
            this.Column1,
            this.Column2});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewForDevices.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewForDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewForDevices.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewForDevices.Name = "dataGridViewForDevices";
            this.dataGridViewForDevices.ReadOnly = true;
            this.dataGridViewForDevices.RowHeadersVisible = false;
            this.dataGridViewForDevices.RowTemplate.Height = 23;
            this.dataGridViewForDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewForDevices.Size = new System.Drawing.Size(967, 257);
            this.dataGridViewForDevices.TabIndex = 10062;
            // 
            // dataGridViewLabelXColumn7
            // 
            this.dataGridViewLabelXColumn7.DataPropertyName = "序号";
            this.dataGridViewLabelXColumn7.HeaderText = "序号";
            this.dataGridViewLabelXColumn7.Name = "dataGridViewLabelXColumn7";
            this.dataGridViewLabelXColumn7.ReadOnly = true;
            this.dataGridViewLabelXColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLabelXColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewLabelXColumn7.Width = 80;
            // 
            // dataGridViewLabelXColumn8
            // 
            this.dataGridViewLabelXColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewLabelXColumn8.DataPropertyName = "仪器编号";
            this.dataGridViewLabelXColumn8.FillWeight = 148.1481F;
            this.dataGridViewLabelXColumn8.HeaderText = "仪器编号";
            this.dataGridViewLabelXColumn8.Name = "dataGridViewLabelXColumn8";
            this.dataGridViewLabelXColumn8.ReadOnly = true;
            this.dataGridViewLabelXColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLabelXColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "IP地址";
            this.Column1.HeaderText = "IP地址";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 300;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "仪器端口";
            this.Column2.HeaderText = "仪器端口";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // timerForPolling
            // 
            this.timerForPolling.Interval = 12000;
            // 
            // FmInstrumentSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 322);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FmInstrumentSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动添加仪器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmInstrumentSearch_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmInstrumentSearch_FormClosed);
            this.Load += new System.EventHandler(this.FmInstrumentSearch_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForDevices)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前仪器
        /// </summary>
        public Repeater CurrRepeater
        {
            get { return currRepeater; }
            set { currRepeater = value; }
        }



        /// <summary>
        /// Sends one broadcast frame, with a loading window shown around the send; obj must be the
        /// encoded frame bytes. Invoke runs the body on the UI thread, and when it is already
        /// called from that thread, as by the reply handler, it runs the body directly.
        /// </summary>
        void GetImmediately(object obj)
        {
            this.Invoke(new Action(() =>
            {
                ShowLoading("正在查找仪器......");
                byte[] data = obj as byte[];
                bool result = false;
                // Creates or recreates the UDP provider first, so a search works even when
                // Initialize skipped setup because there was no current repeater.
                CheckNetState();
                if (_UdpSender != null)
                {
                    result = _UdpSender.Start(data, 1);
                }
                else
                {
                    MsgBox.Error("网络连接初始化失败，请检查网络连接配置！");
                }
                CloseLoading();
            }));
            return;
        }

        /// <summary>
        /// 网络状态检测、并初始化连接
        /// </summary>
        void CheckNetState()
        {
            // A working provider is kept. Only a missing provider, or one whose NetState is false,
            // is replaced, and the old one is closed before the new one is made.
            if (_UdpSender == null)
            {
                InitializeTransportProtocol();
            }
            else
            {
                //端口监听异常以后连接状态为false,需要重新连接
                if (!_UdpSender.NetState)
                {
                    _UdpSender.Close();
                    _UdpSender = null;//保持与串口一致
                    InitializeTransportProtocol();
                }
            }
        }

        /// <summary>
        /// 传输协议
        /// </summary>
        void InitializeTransportProtocol()
        {
            // Each call attaches the three handlers to the provider held in the field.
            // CheckNetState clears the field first, so a fresh provider gets them once.
            if (_UdpSender == null)
            {
                _UdpSender = new UDPBroadcastProvider(broadcastIP, localPort,localIP.ToString(), 5);
            }
            _UdpSender._OnGetFrameDataAndRemoteEP += new OnGetFrameDataAndRemoteEP(_UdpSender__OnGetFrameDataAndRemoteEP);
            _UdpSender._OnDataSendCompleted += new OnDataSendCompleted(_UdpSender__OnDataSendCompleted);
            _UdpSender._OnDataRecvCompleted += new OnDataRecvCompleted(_UdpSender__OnDataRecvCompleted);
        }

        /// <summary>
        /// Provider callbacks are marshalled to the UI thread for logging, and any exception there
        /// is swallowed.
        /// </summary>
        void _UdpSender__OnDataSendCompleted(byte[] dataMsm)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    _OmcLogBussiness.AddSendLog(dataMsm, currRepeater);
                }));
            }
            catch
            { }

        }
        void _UdpSender__OnDataRecvCompleted(byte[] dataMsm)
        {

            try
            {
                this.Invoke(new Action(() =>
                {
                    _OmcLogBussiness.AddReceiveLog(dataMsm, currRepeater);
                }));
            }
            catch
            { }

        }

        /// <summary>
        /// Frames that fail verification are dropped without notice; only a verified frame is
        /// decoded as a command-10 reply.
        /// </summary>
        void _UdpSender__OnGetFrameDataAndRemoteEP(byte[] dataIn, EndPoint remoteEP)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    //首先要把协议数据传输完毕后，才能解析
                    byte[] data = AP_Nordatix_TransferredMeaning.TransferredForReceive(dataIn);
                    _OmcLogBussiness.AddReceiveLog(data, currRepeater );
                    AP_Nordatix AP_Nordatix = new AP_Nordatix(data);
                    if (AP_Nordatix.IsVerifyPass)
                    {
                        AP_Nordatix_DecoderForCommand10 decoder = new AP_Nordatix_DecoderForCommand10();
                        decoder.Decode(AP_Nordatix.AP_PDU.NP_PDU.MAP_CDU.Data);
                        if (decoder != null)
                        {
                            string str = decoder.ToString();
                            // A search reply is answered with a second search command built with
                            // argument 1, after a 100 ms pause, and the answer is sent before the
                            // device is added to the grid. A connection-success reply causes no
                            // action.
                            if (decoder.EnumInstrumentSearchCommandResultType == EnumInstrumentSearchCommandResultType.搜索仪器)
                            {
                                AP_Nordatix_Encoder encoder = AP_Nordatix_EncoderFactory.CreateEncoder(EnumFunctionProtocolType.搜索仪器);
                                System.Threading.Thread.Sleep(100);
                                GetImmediately(encoder.Encode(1));
                                //添加到列表控件中
                                Add(remoteEP, decoder);
                                encoder = null;
                            }
                            else if (decoder.EnumInstrumentSearchCommandResultType == EnumInstrumentSearchCommandResultType.连接成功)
                            {
                            }
                        }
                        if (decoder != null && decoder.Packet != null) decoder.Packet.Dispose();
                    }
                    data = null;
                    AP_Nordatix = null;
                }));
            }
            catch
            {

            }

        }

        /// <summary>
        /// 把仪器添加到列表控件。
        /// </summary>
        /// <param name="remoteEP"></param>
        /// <param name="decoder"></param>
        void Add( EndPoint remoteEP, AP_Nordatix_DecoderForCommand10 decoder)
        {
            //去重
            try
            {
                // Replies from non-IP endpoints, and replies with no instrument number, are
                // ignored.
                if (remoteEP is IPEndPoint)
                {
                    // This runs before the duplicate test, so the grid is emptied once it passes
                    // 1000 rows, even when the reply is a duplicate.
                    if (dataGridViewForDevices.Rows.Count > 1000) dataGridViewForDevices.Rows.Clear();//大于1000行则自动清空列表
                    IPEndPoint ep = remoteEP as IPEndPoint;
                    if (string.IsNullOrEmpty(decoder.InstrumentNumberString)) return;
                    string Key = decoder.InstrumentNumberString + "_" + ep.Address.ToString();
                    if (Key != null && !DicDeviceInfo.Keys.Contains(Key))
                    {                        
                        //用网口通讯的时候设备Id忽略
                        dataGridViewForDevices.Rows.Add(index++, decoder.InstrumentNumberString, ep.Address.ToString(), ep.Port);

                        DeviceInfo device = new DeviceInfo();
                        //在本机通过网口连接的话，默认选中第一个串口
                        device.ComName = "COM1";
                        // COM1 stays as the port name when the selector returns no default port.
                        SerialPortAutoSelector SerialPortSelector = new SerialPortAutoSelector();
                        string defaultCom = SerialPortSelector.GetDefaultCom();
                        if (!string.IsNullOrEmpty(defaultCom))
                        {
                            device.ComName = defaultCom;
                        }
                        device.IPAddress = ep.Address.ToString();
                        device.Port = localPort;
                        device.InstrumentNumber = decoder.InstrumentNumberString;
                        // The grid does not allow user-added rows, so the row just added is the
                        // last one; btnAdd_Click reads this Tag back.
                        dataGridViewForDevices.Rows[dataGridViewForDevices.Rows.Count - 1].Tag = device;//备份Tag
                        DicDeviceInfo.Add(Key, device);
                        device = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to a log under the application's startup folder and are not shown.
                WriteLog.Write(Application.StartupPath, ex);
            }
        }

        /// <summary>
        /// Each transport is closed in its own try, so a failure closing the UDP provider still
        /// lets the serial port close.
        /// </summary>
        public void FmInstrumentSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_UdpSender != null)
                {
                    _UdpSender.Close();
                }
            }
            catch
            {

            }
            try
            {
                if (_SerialPortSender != null)
                {
                    _SerialPortSender.Close();
                }
            }
            catch
            {

            }
        }

        #region 两个方法
        /// <summary>
        /// Both branches make a new loading window, so the field points at the newest one, and only
        /// that one is closed by CloseLoading.
        /// </summary>
        void ShowLoading(string text)
        {
            if (fmLoading == null)
            {
                fmLoading = new FmLoading(text);
            }
            else
            {
                fmLoading = new FmLoading(text);
            }
            fmLoading.TopMost = true;
            fmLoading.Show();
        }

        void CloseLoading()
        {
            if (fmLoading != null)
            {
                fmLoading.Close();
            }
        }
        #endregion

        //绑定本机的IP地址
        void BindLocalIP()
        {
            // The settings are read before the host lookup, so a host name that does not resolve
            // leaves only the local IP box empty.
            MonitorConfigurationService _MonitorConfigurationService = new MonitorConfigurationService();
            MonitorConfiguration MonitorConfiguration= _MonitorConfigurationService.GetConfiguration();
            txtXPort.Text = MonitorConfiguration.LocalPort.ToString();
            localIP = MonitorConfiguration.LocalIP;
            localPort = MonitorConfiguration.LocalPort;
            UDPRecvTimeout = MonitorConfiguration.UDPRecvTimeout;
            broadcastIP = MonitorConfiguration.BroadcastIP;

            // Items are cleared but not refilled. The loop writes each IPv4 address into the box's
            // text, so the last one stays.
            cbLocalIP.Items.Clear();
            IPAddress[] AddressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress ip in AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    cbLocalIP.Text = ip.ToString();
                }
            }
        }

        void Initialize(object obj)
        {
            // The thread-pool work item only marshals this body onto the UI thread. Failures in
            // BindLocalIP are swallowed, so a bad configuration or host lookup does not stop the
            // rest.
            this.Invoke(new Action(() =>
            {
              
                try{
                    BindLocalIP();
                }catch{
                }
                if (currRepeater != null)
                {
                    InitializeData();
                    NetworkProtocolType NetworkProtocolType = (NetworkProtocolType)currRepeater.MonitorProtocolCode;
                    //串口的还是用原来的方法，网口的要新增方法重载
                    InitializeTransportProtocol();
                }
              
                // Replaces the log object created with the field and hands it the form's own
                // _OnUpDateLog event as its update callback.
                _OmcLogBussiness = new OmcLogBussiness();
                _OmcLogBussiness._OnUpDateLog += new OnUpDateLog(_OnUpDateLog);

                dataGridViewForDevices.Rows.Clear();
            }));
        }
        public event OnUpDateLog _OnUpDateLog;

        void InitializeData()
        {
        
        }

     
        #region 页面显示相关的方法


        private void FmInstrumentSearch_Load(object sender, EventArgs e)
        {
            // Queued so that Load returns first; Initialize then invokes back onto the UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(Initialize);
        }
        #endregion

        /// <summary>
        /// Argument 0 builds the first search broadcast; the frame handler answers replies with
        /// argument 1.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            AP_Nordatix_Encoder eForSearch = AP_Nordatix_EncoderFactory.CreateEncoder(EnumFunctionProtocolType.搜索仪器);
            GetImmediately(eForSearch.Encode(0));
        }

        private void FmInstrumentSearch_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Closing always reports OK to a ShowDialog caller, whether or not anything was added.
            this.DialogResult = DialogResult.OK;
        }

        private void btnGetConfig_Click(object sender, EventArgs e)
        {
            FmMonitorConfiguration fm = new FmMonitorConfiguration();
            fm.FormClosed += new FormClosedEventHandler(fm_FormClosed);
            fm.ShowDialog();
        }

        /// <summary>
        /// Makes this form visible again once the configuration dialog closes.
        /// </summary>
        void fm_FormClosed(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        /// <summary>
        /// Collects the DeviceInfo tagged on each selected row and shows AddToDatabase's combined
        /// result in one message.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = dataGridViewForDevices.SelectedRows;
            if (rows != null && rows.Count > 0)
            {
                List<DeviceInfo> DeviceInfos = new List<DeviceInfo>();
                foreach (DataGridViewRow row in rows)
                {
                    DeviceInfos.Add(row.Tag as DeviceInfo);
                }
                string result = AddToDatabase(DeviceInfos);
                MsgBox.Show(result);
            }
            else
            {
                MsgBox.Show("请选择需要添加的设备！");
            }
        }

        /// <summary>
        /// Looks up each device by instrument number and IP. An existing repeater is reported as a
        /// duplicate; otherwise AddByDefault creates one from the serial port name, IP and port. A
        /// failure gets its own message box and a summary line, and the loop goes on with the next
        /// device. The result has one line per device, or a single line when the list is null or
        /// empty.
        /// </summary>
        string AddToDatabase(List<DeviceInfo> DeviceInfos)
        {
            StringBuilder msg = new StringBuilder();
            if (DeviceInfos == null || DeviceInfos.Count == 0)
            {
                msg.AppendLine(string.Format("没有需要添加的设备"));
            }
            else
            {
                BELTEDEX.DAL.RepeaterService service = new DAL.RepeaterService();
                Repeater repeater;
                foreach (DeviceInfo device in DeviceInfos)
                {
                    try
                    {
                        repeater = service.GetRepeater(device.InstrumentNumber, device.IPAddress);
                        if (repeater!=null)
                        {
                            currRepeater = repeater;//使得添加后再直接能够搜索到数据
                            msg.AppendLine(string.Format("设备编号{0}，IP地址为：{1}，已添加，请勿重复添加！", device.InstrumentNumber, device.IPAddress));
                        }
                        else{
                            repeater = service.AddByDefault(device.ComName, device.IPAddress, device.Port, device.InstrumentNumber);
                            currRepeater = repeater;
                            msg.AppendLine(string.Format("设备编号{0}，IP地址为：{1}，添加成功！", device.InstrumentNumber, device.IPAddress));
                        }
                    }
                    catch (Exception ex)
                    {
                        msg.AppendLine(string.Format("设备编号{0}，IP地址为：{1}，添加失败！异常信息：{2}", device.InstrumentNumber, device.IPAddress, ex.Message));
                        MessageBox.Show("添加失败！错误消息为：" + ex.Message);
                    }
                }
            }
            return msg.ToString();
        }
    }

}
