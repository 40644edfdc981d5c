namespace BELTEDEX
{
    partial class FmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cbCommand = new System.Windows.Forms.ToolStripComboBox();
            this.tsbSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbExportWord = new System.Windows.Forms.ToolStripButton();
            this.tvRepeater = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslCommStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCommMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.paramsGraphControl1 = new BELTEDEX.CurveGraph.ParamsGraphControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpTestResult = new System.Windows.Forms.TabPage();
            this.dgvTestResult = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNember = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetectionTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpDecode = new System.Windows.Forms.TabPage();
            this.txtDecode = new System.Windows.Forms.TextBox();
            this.tpIDCard = new System.Windows.Forms.TabPage();
            this.lbIDCard = new System.Windows.Forms.ListBox();
            this.tpLog = new System.Windows.Forms.TabPage();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTestResult)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbEdit,
            this.tsbSearch,
            this.toolStripSeparator1,
            this.cbCommand,
            this.tsbSend,
            this.toolStripSeparator2,
            this.tsbPreview,
            this.tsbExportWord});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "添加分析仪";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "修改分析仪";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Text = "查找仪器";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // cbCommand
            // 
            this.cbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommand.Name = "cbCommand";
            this.cbCommand.Size = new System.Drawing.Size(140, 25);
            // 
            // tsbSend
            // 
            this.tsbSend.Name = "tsbSend";
            this.tsbSend.Text = "发送";
            this.tsbSend.Click += new System.EventHandler(this.tsbSend_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Text = "打印预览";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbExportWord
            // 
            this.tsbExportWord.Name = "tsbExportWord";
            this.tsbExportWord.Text = "导出Word";
            this.tsbExportWord.Click += new System.EventHandler(this.tsbExportWord_Click);
            // 
            // tvRepeater
            // 
            this.tvRepeater.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvRepeater.HideSelection = false;
            this.tvRepeater.ImageList = this.imageList1;
            this.tvRepeater.Name = "tvRepeater";
            this.tvRepeater.Size = new System.Drawing.Size(220, 600);
            this.tvRepeater.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvRepeater_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslCommStatus,
            this.tsslCommMode,
            this.tsslVersion});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tsslCommMode
            // 
            this.tsslCommMode.Name = "tsslCommMode";
            this.tsslCommMode.Spring = true;
            this.tsslCommMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.paramsGraphControl1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(780, 600);
            this.splitContainer1.SplitterDistance = 300;
            // 
            // paramsGraphControl1
            // 
            this.paramsGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsGraphControl1.Name = "paramsGraphControl1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpTestResult);
            this.tabControl1.Controls.Add(this.tpDecode);
            this.tabControl1.Controls.Add(this.tpIDCard);
            this.tabControl1.Controls.Add(this.tpLog);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tpTestResult
            // 
            this.tpTestResult.Controls.Add(this.dgvTestResult);
            this.tpTestResult.Name = "tpTestResult";
            this.tpTestResult.Text = "检测结果";
            // 
            // dgvTestResult
            // 
            this.dgvTestResult.AllowUserToAddRows = false;
            this.dgvTestResult.AllowUserToDeleteRows = false;
            this.dgvTestResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvTestResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colSerialNember,
            this.colItemName,
            this.colDetectionTime});
            this.dgvTestResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTestResult.MultiSelect = false;
            this.dgvTestResult.Name = "dgvTestResult";
            this.dgvTestResult.ReadOnly = true;
            this.dgvTestResult.RowHeadersVisible = false;
            this.dgvTestResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTestResult.SelectionChanged += new System.EventHandler(this.dgvTestResult_SelectionChanged);
            // 
            // colID
            // 
            this.colID.HeaderText = "序号";
            this.colID.Name = "colID";
            this.colID.Width = 60;
            // 
            // colSerialNember
            // 
            this.colSerialNember.HeaderText = "样本编号";
            this.colSerialNember.Name = "colSerialNember";
            this.colSerialNember.Width = 150;
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItemName.HeaderText = "检测项目";
            this.colItemName.Name = "colItemName";
            // 
            // colDetectionTime
            // 
            this.colDetectionTime.HeaderText = "检测时间";
            this.colDetectionTime.Name = "colDetectionTime";
            this.colDetectionTime.Width = 150;
            // 
            // tpDecode
            // 
            this.tpDecode.Controls.Add(this.txtDecode);
            this.tpDecode.Name = "tpDecode";
            this.tpDecode.Text = "解码信息";
            // 
            // txtDecode
            // 
            this.txtDecode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDecode.Multiline = true;
            this.txtDecode.Name = "txtDecode";
            this.txtDecode.ReadOnly = true;
            this.txtDecode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // tpIDCard
            // 
            this.tpIDCard.Controls.Add(this.lbIDCard);
            this.tpIDCard.Name = "tpIDCard";
            this.tpIDCard.Text = "ID卡";
            // 
            // lbIDCard
            // 
            this.lbIDCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIDCard.Name = "lbIDCard";
            // 
            // tpLog
            // 
            this.tpLog.Controls.Add(this.txtLog);
            this.tpLog.Name = "tpLog";
            this.tpLog.Text = "通信日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // FmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tvRepeater);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "荧光免疫分析仪管理系统";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmMain_FormClosed);
            this.Load += new System.EventHandler(this.FmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTestResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cbCommand;
        private System.Windows.Forms.ToolStripButton tsbSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripButton tsbExportWord;
        private System.Windows.Forms.TreeView tvRepeater;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslCommStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslCommMode;
        private System.Windows.Forms.ToolStripStatusLabel tsslVersion;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BELTEDEX.CurveGraph.ParamsGraphControl paramsGraphControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpTestResult;
        private System.Windows.Forms.DataGridView dgvTestResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNember;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetectionTime;
        private System.Windows.Forms.TabPage tpDecode;
        private System.Windows.Forms.TextBox txtDecode;
        private System.Windows.Forms.TabPage tpIDCard;
        private System.Windows.Forms.ListBox lbIDCard;
        private System.Windows.Forms.TabPage tpLog;
        private System.Windows.Forms.TextBox txtLog;
    }
}
