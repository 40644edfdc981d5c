/*
 * Shows a dialog that creates or edits one analyzer record (`Repeater`), then saves it through
 * `RepeaterService`. On load, `Init` fills the lookup combo boxes from their services, the serial
 * ports and the local IPv4 addresses. In edit mode, `Bind` then copies the existing record into
 * the controls. Each lookup combo's selection handler writes the selected item's code into a
 * read-only text box. `CheckInfo` and `BindRepeaterInfo` read those text boxes rather than the
 * combos, so saving depends on the handlers having run. `btnSave_Click` validates, copies the
 * inputs into the entity, and either adds it or commits the edits, setting `DialogResult` to OK on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.Model;
using BELTEDEX.DAL;
using System.IO.Ports;
using System.Net;

namespace BELTEDEX
{
    public partial class FmFluorescenceAnalyzerInfo : Form
    {
        /// <summary>
        /// Holds the record being edited; in add mode it stays null until Save creates a new
        /// entity. After a successful save, the caller reads it through the `Repeater` property.
        /// </summary>
        private Repeater _Repeater;
        /// <summary>
        /// True when the constructor received null. It chooses between the add and update paths in
        /// Save and whether `BindRepeaterInfo` generates a new code.
        /// </summary>
        private bool _isAdd = false;

        public BELTEDEX.Model.Repeater Repeater
        {
            get { return _Repeater; }
        }

        /// <summary>
        /// A null repeater means "create new". Any other value is the record to edit, and its
        /// `RepeaterCode` is later used to reload it from the database.
        /// </summary>
        public FmFluorescenceAnalyzerInfo(Repeater repeater)
        {
            InitializeComponent();

            if (repeater == null)
            {
                _isAdd = true;
            }
            else
            {
                _Repeater = repeater;
                _isAdd = false;
            }
        }

        /// <summary>
        /// `Init` must run before `Bind`, because `Bind` selects items by searching the lists that
        /// `Init` loads.
        /// </summary>
        private void FmFluorescenceAnalyzerInfo_Load(object sender, EventArgs e)
        {
            Init();
            if (!_isAdd)
            {
                Bind(_Repeater);
            }
        }

        /// <summary>
        /// 初始化设备类型、设备厂家列表
        /// </summary>
        private void Init()
        {
            //通讯方式数据绑定
            CommModeService commModeSv = new CommModeService();
            // The binding order below matters. When `cbEquipSortCode` is bound, its handler runs
            // while the protocol and IP lists are still empty, so its count guards skip the
            // per-type defaults. The later `SelectedIndex = 0` calls then choose the first
            // protocol and the first address.
            List<CommMode> commModeList = commModeSv.GetAll();

            cbCommModeCode.DataSource = commModeList;
            cbCommModeCode.DisplayMember = "CommModeNameCH";
            if (cbCommModeCode.Items.Count > 0) cbCommModeCode.SelectedIndex = 0;

            //设备厂家数据绑定
            EquipManufacturerService equipManufacturerSv = new EquipManufacturerService();
            List<EquipManufacturer> equipManufacturerList = equipManufacturerSv.GetAll();

            cbEquipManufacturerCode.DataSource = equipManufacturerList;
            cbEquipManufacturerCode.DisplayMember = "EquipManufacturerNameCH";
            if (cbEquipManufacturerCode.Items.Count > 0) cbEquipManufacturerCode.SelectedIndex = 0;

            //设备类型数据绑定
            EquipSortService equipSortSv = new EquipSortService();
            List<EquipSort> equipSortList = equipSortSv.GetAll();

            cbEquipSortCode.DataSource = equipSortList;
            cbEquipSortCode.DisplayMember = "EquipSortNameCH";
            if (cbEquipSortCode.Items.Count > 0) cbEquipSortCode.SelectedIndex = 0;

            //监控协议数据绑定
            MonitorProtocolService monitorProtocolSv = new MonitorProtocolService();
            List<MonitorProtocol> monitorProtocolList = monitorProtocolSv.GetAll();

            cbMonitorProtocolCode.DataSource = monitorProtocolList;
            cbMonitorProtocolCode.DisplayMember = "MonitorProtocolNameCH";
            if (cbMonitorProtocolCode.Items.Count > 0) cbMonitorProtocolCode.SelectedIndex = 0;

            //设备IP,设备端口
            SvrUdpCnfgService udpService = new SvrUdpCnfgService();
            // `cbEquipIP` and `cbEquipPort` get the same list instance, so they share one binding
            // position. Selecting an address also moves the port to that entry's `PortNum`, and
            // the reverse holds too.
            List<SvrUdpCnfg> udpList = udpService.GetAll().Distinct().ToList();
            cbEquipIP.DataSource = udpList;
            cbEquipIP.DisplayMember = "IpAddr";
            if (cbEquipIP.Items.Count > 0) cbEquipIP.SelectedIndex = 0;

            cbEquipPort.DataSource = udpList;
            cbEquipPort.DisplayMember = "PortNum";
            if (cbEquipPort.Items.Count > 0) cbEquipPort.SelectedIndex = 0;

            //电脑本机所使用的串口
            string[] serialPortNames = SerialPort.GetPortNames();
            // Port names come from `SerialPort.GetPortNames`. The combo stays editable, so a name
            // that is not listed can still be typed and saved.
            foreach (string portName in serialPortNames)
            {
                cbSerialPortName.Items.Add(portName);
            }
            if (cbSerialPortName.Items.Count > 0) cbSerialPortName.SelectedIndex = 0;

            BindLocalIP();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Edit mode re-fetches the entity through this same service instance, so the changes
            // `BindRepeaterInfo` makes are tracked by the context whose `Entitys.SaveChanges`
            // persists them below.
            RepeaterService repeaterService = new RepeaterService();

            if (_isAdd)
            {
                _Repeater = new Repeater();
            }
            else
            {
                _Repeater = repeaterService.GetByCode(_Repeater.RepeaterCode);
            }

            //将输入数据绑定到数据实体
            if (BindRepeaterInfo(_Repeater))
            {
                // When `BindRepeaterInfo` returns false, nothing is saved and the dialog stays
                // open. `DialogResult` is set only after a save succeeds, which closes the form
                // when it is shown modally.
                if (_isAdd)
                {
                    try
                    {
                        repeaterService.Add(_Repeater);
                        MessageBox.Show("添加成功，设备编号为：" + _Repeater.EquipModel);
                        this.DialogResult = DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("添加失败！错误消息为：" + ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        repeaterService.Entitys.SaveChanges();
                        repeaterService.Commit();
                        MessageBox.Show("修改成功！");
                        this.DialogResult = DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("修改失败！错误消息为：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 绑定仪器信息
        /// </summary>
        /// <param name="repeater"></param>
        /// <returns></returns>
        private bool BindRepeaterInfo(Repeater repeater)
        {
            // Validation runs before any property is touched, so a failed check leaves the entity
            // unchanged.
            if (!CheckInfo()) return false;

            try
            {
                // In add mode this hidden text box is empty, and the value is replaced further
                // down by a generated code. In edit mode it holds the code that `Bind` loaded.
                repeater.RepeaterCode = txtRepeaterCode.Text;
                repeater.RepeaterNameCH = txtRepeaterNameCH.Text;
                repeater.RepeaterNameEN = txtRepeaterNameCH.Text;

                // The codes come from the read-only text boxes that the selection handlers fill.
                // An empty box means no item was selected: manufacturer and sort are then stored
                // as null, while protocol and comm mode fall back to 0.
                if (!string.IsNullOrEmpty(txtEquipManufacturerCode.Text))
                {
                    repeater.EquipManufacturerCode = Convert.ToInt16(txtEquipManufacturerCode.Text);
                }
                else
                {
                    repeater.EquipManufacturerCode = null;
                }
                if (!string.IsNullOrEmpty(txtEquipSortCode.Text))
                {
                    repeater.EquipSortCode = Convert.ToByte(txtEquipSortCode.Text);
                }
                else
                {
                    repeater.EquipSortCode = null;
                }

                repeater.EquipModel = txtEquipModel.Text;

                if (!string.IsNullOrEmpty(txtMonitorProtocolCode.Text))
                {
                    repeater.MonitorProtocolCode = Convert.ToByte(txtMonitorProtocolCode.Text);
                }
                else
                {
                    repeater.MonitorProtocolCode = 0;
                }
                if (!string.IsNullOrEmpty(txtCommModeCode.Text))
                {
                    repeater.CommModeCode = Convert.ToByte(txtCommModeCode.Text);
                }
                else
                {
                    repeater.CommModeCode = 0;
                }

                // The numeric controls allow up to 100000, but `Convert.ToByte` throws above 255.
                // The catch below turns that into a message and returns false, so nothing is
                // saved.
                repeater.TimeoutSeconds = Convert.ToByte(numTimeoutSeconds.Value);
                repeater.TimeoutTimes = Convert.ToByte(numTimeoutTimes.Value);

                repeater.SerialPortName = cbSerialPortName.Text;
                repeater.EquipIP = cbEquipIP.Text;
                if (!string.IsNullOrEmpty(cbEquipPort.Text))
                {
                    // `CheckInfo` has already confirmed this text parses as an `Int32`, so the
                    // conversion here does not throw on non-numeric input.
                    repeater.EquipPort = Convert.ToInt32(cbEquipPort.Text);
                }
                else
                {
                    repeater.EquipPort = 0;
                }

                // Only new records get initial link state and a generated code. Edits keep the
                // stored values.
                if (_isAdd)
                {
                    repeater.LinkStatus = 0;
                    repeater.ContinuousDisconnectNum = 0;
                    repeater.IsBeyond = false;

                    // The format `yyMMddHHmmss` yields 12 digits. `Next(1, 9999)` returns 1 to
                    // 9998, padded to four digits (for example 37 becomes "0037"), so the code is
                    // 16 characters long.
                    Random rand = new Random();

                    // 设备代码，前12位使用时间戳，后4位使用随机数
                    repeater.RepeaterCode = System.DateTime.Now.ToString("yyMMddHHmmss") + rand.Next(1, 9999).ToString("0000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证数据输入时的合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckInfo()
        {
            // The checks run in order and stop at the first failure. Each failure shows a message
            // and returns false.
            RepeaterService repeaterService = new RepeaterService();

            if (string.IsNullOrEmpty(txtRepeaterNameCH.Text))
            {
                MessageBox.Show("分析仪名称不能为空！");
                txtRepeaterNameCH.Focus();
                return false;
            }

            // This text box is filled only by `cbMonitorProtocolCode_SelectedIndexChanged`, so it
            // is empty exactly when no protocol item is selected.
            if (string.IsNullOrEmpty(txtMonitorProtocolCode.Text))
            {
                MessageBox.Show("请选择通信协议！");
                cbMonitorProtocolCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtEquipModel.Text))
            {
                MessageBox.Show("设备编号不能为空！");
                return false;
            }
            // An empty port is allowed and is saved as 0. Non-empty text must convert with
            // `Convert.ToInt32`, which throws on non-digits or out-of-range values.
            if (!string.IsNullOrEmpty(cbEquipPort.Text))
            {
                try
                {
                    int i = Convert.ToInt32(cbEquipPort.Text);
                }
                catch
                {
                    MessageBox.Show("设备端口填写错误，必须为数字！");
                    return false;
                }
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="repeater"></param>
        private void Bind(Repeater repeater)
        {
            //选择设备厂家
            foreach (EquipManufacturer em in cbEquipManufacturerCode.Items)
            {
                // The loop does not break, so if several items match, the last one stays selected.
                // With no match, the selection from `Init` remains.
                if (em.EquipManufacturerCode.Equals(repeater.EquipManufacturerCode))
                {
                    cbEquipManufacturerCode.SelectedItem = em;
                }
            }

            //选择设备类型
            foreach (EquipSort es in cbEquipSortCode.Items)
            {
                if (es.EquipSortCode.Equals(repeater.EquipSortCode))
                {
                    cbEquipSortCode.SelectedItem = es;
                }
            }

            // The name is written after the sort has been selected on purpose: the sort handler
            // overwrites `txtRepeaterNameCH` with the sort name plus "01", and this line restores
            // the saved name.
            txtRepeaterCode.Text = repeater.RepeaterCode.ToString();
            txtRepeaterNameCH.Text = repeater.RepeaterNameCH.ToString();
            txtEquipModel.Text = repeater.EquipModel.ToString();

            //选择监控协议
            foreach (MonitorProtocol mp in cbMonitorProtocolCode.Items)
            {
                // Protocol and comm mode are applied after the sort loop, because the sort handler
                // may already have moved these combos to type defaults.
                if (mp.MonitorProtocolCode.Equals(repeater.MonitorProtocolCode))
                {
                    cbMonitorProtocolCode.SelectedItem = mp;
                }
            }
            //选择通讯方式
            foreach (CommMode cm in cbCommModeCode.Items)
            {
                if (cm.CommModeCode.Equals(repeater.CommModeCode))
                {
                    cbCommModeCode.SelectedItem = cm;
                }
            }

            numTimeoutSeconds.Value = Convert.ToDecimal(repeater.TimeoutSeconds.Value);
            numTimeoutTimes.Value = Convert.ToDecimal(repeater.TimeoutTimes.Value);

            cbSerialPortName.Text = repeater.SerialPortName;
            cbEquipIP.Text = repeater.EquipIP;
            // Setting `cbEquipIP.Text` may move the shared binding position, so the port is set
            // after it to keep the saved port text.
            cbEquipPort.Text = repeater.EquipPort.ToString();
        }

        /// <summary>
        /// 绑定本机IP
        /// </summary>
        private void BindLocalIP()
        {
            // Clearing first prevents duplicate entries if this method runs again.
            cbLocalIP.Items.Clear();
            //显示本机所有IP地址
            //获得本机局域网IP地址
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                // "InterNetwork" is the name of `AddressFamily.InterNetwork`, so only IPv4
                // addresses are listed. Because `Text` is assigned on every match, the last IPv4
                // address found is the one displayed.
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    cbLocalIP.Text = ip.ToString();
                    cbLocalIP.Items.Add(ip.ToString());
                }
            }
        }

        /// <summary>
        /// Copies the selected manufacturer's code into the read-only box that Save reads. When
        /// there is no selection or the item is not an `EquipManufacturer`, the box is cleared and
        /// the code is saved as null.
        /// </summary>
        private void cbEquipManufacturerCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbEquipManufacturerCode.SelectedItem != null)
            {
                EquipManufacturer em = cbEquipManufacturerCode.SelectedItem as EquipManufacturer;
                if (em != null)
                {
                    txtEquipManufacturerCode.Text = em.EquipManufacturerCode.ToString ();
                }
                else
                {
                    txtEquipManufacturerCode.Text = string.Empty;
                }
            }
            else
            {
                txtEquipManufacturerCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// Besides mirroring the code, this handler resets the analyzer name to the sort name plus
        /// "01" and applies per-type defaults, so picking a sort overwrites any name already typed.
        /// </summary>
        private void cbEquipSortCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbEquipSortCode.SelectedItem != null)
            {
                EquipSort es = cbEquipSortCode.SelectedItem as EquipSort;
                if (es != null)
                {
                    txtEquipSortCode.Text = es.EquipSortCode.ToString();
                    txtRepeaterNameCH.Text = es.EquipSortNameCH.ToString() + "01";
                    // Each default index is guarded by the list count. For example, for 流水线 the
                    // second IP and protocol are chosen only when at least two entries exist,
                    // otherwise those selections stay as they are. Moving `cbEquipIP` also moves
                    // `cbEquipPort`, since the two share a list.
                    switch ((DAL.EnumEquipSort)es.EquipSortCode)
                    {
                        case DAL.EnumEquipSort.流水线:
                            if (cbEquipIP.Items.Count > 1) cbEquipIP.SelectedIndex = 1;
                            if (cbMonitorProtocolCode.Items.Count > 1) cbMonitorProtocolCode.SelectedIndex = 1;
                            if (cbCommModeCode.Items.Count >= 1) cbCommModeCode.SelectedIndex = 0;
                            break;
                        case DAL.EnumEquipSort.分析仪:
                            if (cbEquipIP.Items.Count >= 1) cbEquipIP.SelectedIndex = 0;
                            if (cbMonitorProtocolCode.Items.Count > 1) cbMonitorProtocolCode.SelectedIndex = 1;
                            break;
                        case DAL.EnumEquipSort.队列管理器:
                            if (cbEquipIP.Items.Count >= 1) cbEquipIP.SelectedIndex = 0;
                            if (cbMonitorProtocolCode.Items.Count >= 1) cbMonitorProtocolCode.SelectedIndex = 0;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    txtEquipSortCode.Text = string.Empty;
                }
            }
            else
            {
                txtEquipSortCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// An empty result here makes `CheckInfo` reject the save with its protocol message.
        /// </summary>
        private void cbMonitorProtocolCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMonitorProtocolCode.SelectedItem != null)
            {
                MonitorProtocol mp = cbMonitorProtocolCode.SelectedItem as MonitorProtocol;
                if (mp != null)
                {
                    txtMonitorProtocolCode.Text = mp.MonitorProtocolCode.ToString();
                }
                else
                {
                    txtMonitorProtocolCode.Text = string.Empty;
                }
            }
            else
            {
                txtMonitorProtocolCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// An empty code box makes `BindRepeaterInfo` store `CommModeCode` as 0.
        /// </summary>
        private void cbCommModeCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCommModeCode.SelectedItem != null)
            {
                CommMode cm = cbCommModeCode.SelectedItem as CommMode;
                if (cm != null)
                {
                    txtCommModeCode.Text = cm.CommModeCode.ToString();
                }
                else
                {
                    txtCommModeCode.Text = string.Empty;
                }
            }
            else
            {
                txtCommModeCode.Text = string.Empty;
            }
        }
    }
}
