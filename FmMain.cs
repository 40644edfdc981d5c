using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.BLL;
using BELTEDEX.Common;
using BELTEDEX.CurveGraph;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.ApplicationProtocol;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.Encode;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.TransportProtocol;
using OxyPlot;

namespace BELTEDEX
{
    /// <summary>
    /// 主界面：设备列表、状态栏、与当前设备通信、检测结果
    /// </summary>
    public partial class FmMain : Form
    {
        #region 字段
        private RepeaterTreeBussiness _RepeaterTreeBussiness = new RepeaterTreeBussiness();
        private StatusbarManager _StatusbarManager = new StatusbarManager();
        private OmcLogBussiness _OmcLogBussiness = new OmcLogBussiness();
        private AP_Nordatix_EncoderFactory _EncoderFactory = new AP_Nordatix_EncoderFactory();
        private AP_Nordatix_DecoderFactory _DecoderFactory = new AP_Nordatix_DecoderFactory();
        private AP_SingleChannelUploadLISProtocol_Decoder _LISDecoder = new AP_SingleChannelUploadLISProtocol_Decoder();
        private IDCardHexDataService _IDCardHexDataService = new IDCardHexDataService();
        private TestResultHistoryService _TestResultHistoryService = new TestResultHistoryService();

        /// <summary>
        /// 当前设备
        /// </summary>
        private Repeater currRepeater;
        /// <summary>
        /// 当前设备的通信链路
        /// </summary>
        private INetSend _Link;
        /// <summary>
        /// 正在解码的数据帧
        /// </summary>
        private byte[] currFrame;
        #endregion

        public FmMain()
        {
            InitializeComponent();
            //设备树图标：3新设备，5未知，6正常，7故障（空白占位图）
            for (int i = 0; i < 8; i++)
            {
                // The eight blank bitmaps make every image index from 0 to 7 valid for tree nodes,
                // but nodes show no visible icon.
                imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
        }

        /// <summary>
        /// 当前设备
        /// </summary>
        public Repeater CurrRepeater
        {
            get { return currRepeater; }
        }

        #region 设备列表
        private void FmMain_Load(object sender, EventArgs e)
        {
            //无需其它输入即可下发的命令
            cbCommand.Items.AddRange(new object[] { EnumFunctionProtocolType.荧光测试, EnumFunctionProtocolType.软件版本,
                EnumFunctionProtocolType.条码扫描, EnumFunctionProtocolType.读取ID卡数据, EnumFunctionProtocolType.数据打印,
                EnumFunctionProtocolType.检测ID卡, EnumFunctionProtocolType.A4打印数据上传 });
            // The list is DropDownList and starts at index 0, so tsbSend_Click always has a
            // SelectedItem to cast.
            cbCommand.SelectedIndex = 0;
            paramsGraphControl1.Init(System.Drawing.Color.White, System.Drawing.Color.White, false, 1, 3);

            // Handlers are attached before LoadRepeaters, because a selection there opens a link
            // that can deliver frames at once.
            _OmcLogBussiness._OnUpDateLog += new OnUpDateLog(ShowLog);
            _DecoderFactory._OnUpDateParams += new OnUpDateParams(_DecoderFactory__OnUpDateParams);
            _DecoderFactory._OnGetIDCardContent += new OnGetIDCardContent(_DecoderFactory__OnGetIDCardContent);
            // Both the A4 print packet and the LIS result go through SaveTestResult.
            _DecoderFactory._OnGetPrintDataPacket += new OnGetPrintDataPacket(SaveTestResult);
            _DecoderFactory._OnGetFLUORESCENCETestPacket += new OnGetFLUORESCENCETestPacket(_DecoderFactory__OnGetFLUORESCENCETestPacket);
            _LISDecoder._OnGetPrintDataPacket += new OnGetPrintDataPacket(SaveTestResult);

            LoadIDCards();
            LoadRepeaters();
        }

        /// <summary>
        /// 加载设备树（默认选中第一台设备）
        /// </summary>
        public void LoadRepeaters()
        {
            if (!_RepeaterTreeBussiness.LoadRepeaters(tvRepeater))
            {
                // When no device is selected, this clears the current device, status bar, link and
                // result grid.
                SelectRepeater(null);
            }
            _RepeaterTreeBussiness.BindRepeaterStatus(tvRepeater);
        }

        private void tvRepeater_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose Tag is not a Repeater gives null, which closes the link and empties the
            // result grid.
            SelectRepeater(e.Node.Tag as Repeater);
        }

        /// <summary>
        /// 切换当前设备：状态栏、通信链路、检测结果
        /// </summary>
        private void SelectRepeater(Repeater repeater)
        {
            currRepeater = repeater;
            // The status info is '|'-separated: "A|B|C" shows "A" as the status and "B  C" as the
            // mode. Text with no '|' leaves the mode empty.
            string[] info = _StatusbarManager.GetCommModeInfo(currRepeater).Split('|');
            tsslCommStatus.Text = info[0];
            tsslCommMode.Text = string.Join("  ", info.Skip(1).ToArray());
            tsslVersion.Text = "软件版本：" + _StatusbarManager.GetSoftWareVersion(currRepeater);
            // The link opens after the status labels are set, so a failure message from OpenLink
            // is not overwritten.
            OpenLink();
            LoadTestResults();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            ShowAnalyzerInfo(null);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (currRepeater == null)
            {
                MsgBox.Show("请选择需要修改的设备！");
                return;
            }
            ShowAnalyzerInfo(currRepeater);
        }

        private void ShowAnalyzerInfo(Repeater repeater)
        {
            using (FmFluorescenceAnalyzerInfo fm = new FmFluorescenceAnalyzerInfo(repeater))
            {
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadRepeaters();
                }
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            //查找仪器使用自己的广播链路，先释放当前设备占用的端口
            CloseLink();
            using (FmInstrumentSearch fm = new FmInstrumentSearch { CurrRepeater = currRepeater })
            {
                fm._OnUpDateLog += new OnUpDateLog(ShowLog);
                fm.ShowDialog(this);
            }
            // The link closed above is not reopened here; it comes back only if the reload leads
            // to SelectRepeater.
            LoadRepeaters();
        }

        /// <summary>
        /// 显示通信日志
        /// </summary>
        private void ShowLog(OmcLog log)
        {
            // Example line: "14:03:07 A->B：text".
            txtLog.AppendText(string.Format("{0:HH:mm:ss} {1}->{2}：{3}\r\n", log.LogTime, log.Sender, log.Receiver, log.InfoContent));
        }
        #endregion

        #region 通信链路
        /// <summary>
        /// 打开当前设备的链路：通信方式0为串口，1为UDP
        /// </summary>
        private void OpenLink()
        {
            // The previous port or socket is released before a new one opens. Every early return
            // leaves _Link null.
            CloseLink();
            if (currRepeater == null) return;
            try
            {
                // Other CommModeCode values leave _Link null, and Send then reports the link as
                // not open.
                if (currRepeater.CommModeCode == (short)EnumCommModeCode.串口)
                {
                    // MonitorProtocolCode also chooses the frame format the serial provider uses
                    // to split incoming bytes.
                    SerialPortProvider serialPort = new SerialPortProvider(currRepeater.SerialPortName, (NetworkProtocolType)currRepeater.MonitorProtocolCode);
                    serialPort._onGetFrameData += new OnGetFrameData(Link_OnGetFrameData);
                    serialPort._OnDataSendCompleted += new OnDataSendCompleted(Link_OnDataSendCompleted);
                    _Link = serialPort;
                }
                else if (currRepeater.CommModeCode == (short)EnumCommModeCode.以太网)
                {
                    // A port that fails to convert throws before _Link is assigned and ends in the
                    // catch below.
                    UdpProvider udp = new UdpProvider(currRepeater.EquipIP, Convert.ToInt32(currRepeater.EquipPort));
                    udp._OnDataRecvCompleted += new OnDataRecvCompleted(Link_OnGetFrameData);
                    udp._OnDataSendCompleted += new OnDataSendCompleted(Link_OnDataSendCompleted);
                    _Link = udp;
                }
            }
            catch (Exception ex)
            {
                tsslCommStatus.Text = "链路打开失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 关闭当前链路
        /// </summary>
        private void CloseLink()
        {
            if (_Link != null)
            {
                _Link.Close();
                _Link = null;
            }
        }

        private void FmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseLink();
        }

        private void tsbSend_Click(object sender, EventArgs e)
        {
            if (_Link == null)
            {
                MsgBox.Show("当前设备的通信链路未打开！");
                return;
            }
            //编码器已做转义(AP_Nordatix_TransferredMeaning.TransferredForSend)
            byte[] frame = _EncoderFactory.CreateEncoder((EnumFunctionProtocolType)cbCommand.SelectedItem).Encode();
            _Link.Start(frame);
        }

        private void Link_OnDataSendCompleted(byte[] data)
        {
            // Link events arrive off the UI thread. Invoke runs the work on the UI thread and
            // blocks the link until it is done.
            this.Invoke(new Action(() => _OmcLogBussiness.AddSendLog(data, currRepeater)));
        }

        /// <summary>
        /// 链路收到的每一帧都交给解码器
        /// </summary>
        private void Link_OnGetFrameData(byte[] data)
        {
            // Invoke is synchronous, so frames are decoded one at a time in arrival order.
            this.Invoke(new Action(() => DecodeFrame(data)));
        }

        /// <summary>
        /// 解码一帧：LIS单通道上传协议的设备交给LIS解码器，其余交给AP-Nordatix解码器工厂
        /// </summary>
        public void DecodeFrame(byte[] data)
        {
            _OmcLogBussiness.AddReceiveLog(data, currRepeater);
            // SaveTestResult stores currFrame as the raw source, so it is set before the decoders
            // raise their events.
            currFrame = data;
            // With no current device, frames go to the AP-Nordatix decoder.
            if (currRepeater != null && currRepeater.MonitorProtocolCode == (short)NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            {
                _LISDecoder.Decode(data);
                ShowDecodeText(_LISDecoder.CurrAP_SingleChannelUploadLISProtocol.ToString());
            }
            else
            {
                _DecoderFactory.Decode(data);
                ShowDecodeText(_DecoderFactory.sbDecodeResult.ToString());
            }
        }

        /// <summary>
        /// 显示解码结果
        /// </summary>
        private void ShowDecodeText(string text)
        {
            txtDecode.AppendText(string.Format("{0:HH:mm:ss}\r\n{1}\r\n", DateTime.Now, text));
        }

        private void _DecoderFactory__OnUpDateParams(List<float> values, string text)
        {
            ShowDecodeText("参数：" + string.Join(", ", values));
        }

        private void _DecoderFactory__OnGetFLUORESCENCETestPacket(AP_Nordatix_DecoderForCommand01 decoder)
        {
            ShowDecodeText("荧光测试数据：" + string.Join(", ", decoder.DecodeResult));
            // The sample index is x and the value is y: [5, 8] becomes (0,5), (1,8).
            ShowCurve(decoder.DecodeResult.Select((value, index) => new DataPoint(index, value)).ToList());
        }

        /// <summary>
        /// 在曲线控件中显示当前结果的曲线
        /// </summary>
        private void ShowCurve(List<DataPoint> points)
        {
            // A single series replaces whatever curve was shown.
            paramsGraphControl1.ReloadCurve(new List<ParamGraphData> { new ParamGraphData(new ParamGraphInfo("荧光值", "", OxyColors.Red), points) });
        }
        #endregion

        #region ID卡
        private void _DecoderFactory__OnGetIDCardContent(AP_Nordatix_DecoderForCommand08 decoder)
        {
            if (decoder.IDCardContent == null) return;
            _IDCardHexDataService.SaveToHex(decoder.IDCardContent, decoder.IDCardContent.BarCode.Trim(), decoder.IDCardContent.ReportTitle.Trim(), DateTime.Now);
            LoadIDCards();
        }

        /// <summary>
        /// 列出保存的ID卡
        /// </summary>
        private void LoadIDCards()
        {
            lbIDCard.Items.Clear();
            foreach (IDCardHexData data in _IDCardHexDataService.GetIDCardHexData().Values)
            {
                lbIDCard.Items.Add(string.Format("{0}  {1}  {2:yyyy-MM-dd HH:mm:ss}", data.Code, data.Name, data.CreateTime));
            }
        }
        #endregion

        #region 检测结果
        /// <summary>
        /// 保存打印数据（A4打印数据或LIS上传结果）为检测结果
        /// </summary>
        private void SaveTestResult(object packet)
        {
            if (currRepeater == null) return;
            TestResultHistory history = new TestResultHistory();
            // IDs continue from the stored maximum: 41 gives 42.
            history.ID = _TestResultHistoryService.GetMaxID() + 1;
            history.RepeaterCode = currRepeater.RepeaterCode;
            history.MonitorProtocolCode = currRepeater.MonitorProtocolCode;
            // The frame is kept as hyphenated hex, {0x0A, 0xFF} -> "0A-FF". GetTestResultEx splits
            // it on '-' and parses base 16, so both formats must stay in step.
            history.SourceData = BitConverter.ToString(currFrame);
            history.OperateTime = DateTime.Now;
            AP_Nordatix_DecoderForCommand0D decoder0D = packet as AP_Nordatix_DecoderForCommand0D;
            AP_SingleChannelUploadLISProtocol lis = packet as AP_SingleChannelUploadLISProtocol;
            // Any other packet type, or a 0D packet without print data, returns without saving.
            if (decoder0D != null && decoder0D.PrintDataStruct != null)
            {
                AP_Nordatix_A4PrintDataStruct print = decoder0D.PrintDataStruct;
                history.DetectionTime = print.DateTime.DateTime;
                history.SerialNember = print.SerialNember;
                // Sub-item names are joined with commas, "CRP,SAA".
                history.TestRsultNameCH = string.Join(",", print.SubItemInfomationDescriptionList.Select(p => p.SubItemName).ToArray());
            }
            else if (lis != null)
            {
                history.DetectionTime = lis.TIME;
                history.SerialNember = lis.SerialNember;
                history.TestRsultNameCH = lis.ITEMNAME;
            }
            else
            {
                return;
            }
            _TestResultHistoryService.Add(history);
            LoadTestResults();
        }

        /// <summary>
        /// 列出当前设备的检测结果
        /// </summary>
        private void LoadTestResults()
        {
            // The grid is cleared before the null check, so it stays empty when no device is
            // selected.
            dgvTestResult.Rows.Clear();
            if (currRepeater == null) return;
            foreach (TestResultHistory history in _TestResultHistoryService.GetListByQuery(currRepeater.RepeaterCode, null, null))
            {
                DataGridViewRow row = new DataGridViewRow();
                // Values are passed in column order (ID, serial, item, time) and must follow the
                // designer's columns.
                row.CreateCells(dgvTestResult, history.ID, history.SerialNember, history.TestRsultNameCH, history.DetectionTime);
                // SelectedTestResult reads the history back from the Tag.
                row.Tag = history;
                dgvTestResult.Rows.Add(row);
            }
        }

        /// <summary>
        /// 由保存的原始数据帧还原检测结果
        /// </summary>
        public TestResultEx GetTestResultEx(TestResultHistory history)
        {
            // The stored frame is the raw received frame. Nordatix frames are unescaped here and
            // unwrapped AP -> NP -> MAP before the 0D decoder runs.
            byte[] data = history.SourceData.Split('-').Select(p => Convert.ToByte(p, 16)).ToArray();
            if (history.MonitorProtocolCode == (short)NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            {
                // A LIS result carries no A4 print data, and a Nordatix result carries no LIS
                // packet.
                return new TestResultEx(history, null, new AP_SingleChannelUploadLISProtocol(data));
            }
            AP_Nordatix packet = new AP_Nordatix(AP_Nordatix_TransferredMeaning.TransferredForReceive(data));
            AP_Nordatix_DecoderForCommand0D decoder = new AP_Nordatix_DecoderForCommand0D();
            decoder.Decode(packet.AP_PDU.NP_PDU.MAP_CDU.Data);
            return new TestResultEx(history, decoder.PrintDataStruct, null);
        }

        private void dgvTestResult_SelectionChanged(object sender, EventArgs e)
        {
            // Every read of SelectedTestResult parses SourceData again; nothing is cached.
            TestResultEx result = SelectedTestResult;
            // Selecting a LIS result leaves the curve unchanged.
            if (result != null && result.AP_Nordatix_A4PrintDataStruct != null)
            {
                ShowCurve(result.AP_Nordatix_A4PrintDataStruct.DataPoints);
            }
        }

        /// <summary>
        /// 选中的检测结果
        /// </summary>
        public TestResultEx SelectedTestResult
        {
            get
            {
                if (dgvTestResult.CurrentRow == null) return null;
                return GetTestResultEx(dgvTestResult.CurrentRow.Tag as TestResultHistory);
            }
        }
        #endregion

        #region 报告
        /// <summary>
        /// 选中结果的A4打印数据，没有时提示
        /// </summary>
        private AP_Nordatix_A4PrintDataStruct GetSelectedPrintData()
        {
            TestResultEx result = SelectedTestResult;
            if (result == null || result.AP_Nordatix_A4PrintDataStruct == null)
            {
                MsgBox.Show("请选择有打印数据的检测结果！");
                return null;
            }
            return result.AP_Nordatix_A4PrintDataStruct;
        }

        /// <summary>
        /// 由A4打印数据填写报告参数
        /// </summary>
        private ReportParamClass GetReportParam(AP_Nordatix_A4PrintDataStruct a4)
        {
            ReportParamClass param = new ReportParamClass();
            param.PetsName = a4.PetName;
            param.PetsOwnerName = a4.MasterName;
            param.AnimalSpecies = a4.AnimalClassTypeString;
            param.PetsSex = a4.EnumPetSexTypeString;
            param.PetsAge = a4.AgeString;
            param.SampleNo = a4.SampleNember;
            param.DetectionTime = a4.DateTime.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            return param;
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            AP_Nordatix_A4PrintDataStruct a4 = GetSelectedPrintData();
            if (a4 == null) return;
            new FmReport(GetReportParam(a4), a4.SubItemInfomationDescriptionList).Show(this);
        }

        private void tsbExportWord_Click(object sender, EventArgs e)
        {
            AP_Nordatix_A4PrintDataStruct a4 = GetSelectedPrintData();
            if (a4 == null) return;
            ReportParamClass param = GetReportParam(a4);
            //曲线图片和结果图片（经FileStream保存，路径不经过原生GDI+）
            Control plot = paramsGraphControl1.Controls.OfType<OxyPlot.WindowsForms.PlotView>().First();
            using (Bitmap bitmap = new Bitmap(plot.Width, plot.Height))
            using (FileStream fs = File.Create(CExportWord.imagePath))
            {
                plot.DrawToBitmap(bitmap, plot.ClientRectangle);
                bitmap.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
            }
            double value;
            // The lower limit goes in x1 and x2 and the upper limit in x3 and x4. A TestResult
            // that does not parse counts as 0: "12.5" gives 12.5, "<0.1" gives 0.
            using (Bitmap bitmap = new TestResultImage().CreateImage(a4.SubItemInfomationDescriptionList.Select(p => new TestResultRcetangle
                {
                    x1 = p.ReferenceRangeLowerLimit, x2 = p.ReferenceRangeLowerLimit, x3 = p.ReferenceRangeUpperLimit, x4 = p.ReferenceRangeUpperLimit,
                    TestResultValue = double.TryParse(p.TestResult, out value) ? value : 0
                }).ToList()))
            using (FileStream fs = File.Create(CExportWord.imagePath2))
            {
                bitmap.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("ReportTitle", "动物研究所");
            dict.Add("PetsName", param.PetsName);
            dict.Add("PetsOwnerName", param.PetsOwnerName);
            dict.Add("AnimalSpecies", param.AnimalSpecies);
            dict.Add("PetsSex", param.PetsSex);
            dict.Add("PetsAge", param.PetsAge);
            dict.Add("SampleNo", param.SampleNo);
            dict.Add("DetectionTime", param.DetectionTime);
            // Example: "CRP 12.5 mg/L；SAA 3 mg/L".
            dict.Add("TestResult", string.Join("；", a4.SubItemInfomationDescriptionList.Select(p => p.SubItemName + " " + p.TestResult + " " + p.Unit).ToArray()));
            // The template is read from the Report folder beside the executable.
            string file = new CExportWord().ExportReportInfo(dict, Application.StartupPath + "\\Report\\荧光免疫检测报告单.doc");
            MsgBox.Information("报告已导出：" + file);
        }
        #endregion
    }
}
