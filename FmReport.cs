/*
 * Shows a report for one test in a ReportViewer. The constructor turns each sub-item into one
 * ReportData row, with the name in slot 0, the result in slot 1, the unit in slot 2 and the
 * reference range in slot 3. The patient and review fields come from the ReportParamClass passed
 * in. BindReport loads Report\ReportA4.rdlc, sets the parameters with the title from the text box
 * and the current time, adds the rows as "ReportDataSource" and refreshes the viewer. It runs on
 * Load and again when the title is changed through the button.
 */
using DevComponents.DotNetBar;
using BELTEDEX.Model;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BELTEDEX
{
    /// <summary>
    /// 打印报告
    /// </summary>
    public class FmReport : Form
    {
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private DevComponents.DotNetBar.ButtonX btnTitle;
        private System.Windows.Forms.TextBox txtTitle;

        /// <summary>
        /// One row per sub-item, filled once in the constructor and reused by every BindReport
        /// call.
        /// </summary>
        private System.Collections.Generic.List<ReportData> _lstReportData = new List<ReportData>();
        /// <summary>
        /// 报告参数类
        /// </summary>
        private ReportParamClass _ReportParamClass = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// reportParamClass must not be null, because BindReport reads its members as soon as the
        /// form loads.
        /// </summary>
        /// <param name="subItems">检测结果的子项，每个子项一行报表数据</param>
        public FmReport(ReportParamClass reportParamClass, List<BELTEDEX.Protocol.AP_Nordatix_SubItemInfomationDescription> subItems)
        {
            InitializeComponent();
            _ReportParamClass = reportParamClass;
            // subItems must not be null; an empty list yields a report that has parameters but no
            // rows.
            foreach (var item in subItems)
            {
                ReportData data = new ReportData();
                data.SetValue(0, "项目名称", item.SubItemName);
                data.SetValue(1, "检测结果", item.TestResult);
                data.SetValue(2, "单位", item.Unit);
                // The range is joined as lower + "-" + upper, so limits "0.5" and "10" give
                // "0.5-10". A null limit adds nothing, so only the other side and the dash remain.
                data.SetValue(3, "参考范围", item.ReferenceRangeLowerLimitString + "-" + item.ReferenceRangeUpperLimitString);
                _lstReportData.Add(data);
            }
        }

        private void FmReport_Load(object sender, EventArgs e)
        {
            // Binds with the text box's current text, which InitializeComponent sets to "动物研究所".
            BindReport(txtTitle.Text);
        }

        private void btnTitle_Click(object sender, EventArgs e)
        {
            // An empty title is ignored, so the report keeps the last title that was bound.
            if (!String.IsNullOrEmpty(txtTitle.Text))
            {
                BindReport(txtTitle.Text);
            }
        }

        /// <summary>
        /// 绑定报表
        /// </summary>
        private void BindReport(string title)
        {
            //重设报表的 PageSetting 对象
            reportViewer1.ResetPageSettings();
            //将报表文件捆绑到报表查看器上
            reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + "\\Report\\ReportA4.rdlc";

            //对报表设置参数
            ReportParameter[] paras ={
                                      new ReportParameter("ReportTitle",title),
                                      new ReportParameter("DiagnosticOpinion",_ReportParamClass.DiagnosticOpinion),
                                      new ReportParameter("PetsName",_ReportParamClass.PetsName),
                                      new ReportParameter("PetsOwnerName",_ReportParamClass.PetsOwnerName),
                                      new ReportParameter("AnimalSpecies",_ReportParamClass.AnimalSpecies),
                                      new ReportParameter("PetsSex",_ReportParamClass.PetsSex),
                                      new ReportParameter("PetsAge",_ReportParamClass.PetsAge),
                                      new ReportParameter("AnamnesisNo",_ReportParamClass.AnamnesisNo),
                                      new ReportParameter("SampleNo",_ReportParamClass.SampleNo),
                                      new ReportParameter("DetectionTime",_ReportParamClass.DetectionTime),
                                      new ReportParameter("ClinicalSymptoms",_ReportParamClass.ClinicalSymptoms),
                                      new ReportParameter("Description",_ReportParamClass.Description),
                                      new ReportParameter("PrintTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                                      new ReportParameter("Reviewer",_ReportParamClass.Reviewer),
                                      new ReportParameter("CensorshipTime",_ReportParamClass.CensorshipTime),
                                      new ReportParameter("CensorshipPeople",_ReportParamClass.CensorshipPeople),
                                      new ReportParameter("DetectionPeople",_ReportParamClass.DetectionPeople),
                                  };
            // Parameters are set before the data source is added and before RefreshReport, so the
            // new title and print time appear in the rendered page. Each parameter name must match
            // one declared in ReportA4.rdlc.
            reportViewer1.LocalReport.SetParameters(paras);

            // The .rdlc must reference a data set named "ReportDataSource"; the rows are read from
            // ReportData's public properties.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ReportDataSource", _lstReportData));
            //使报表查看器中的报表生成新的报表文档
            reportViewer1.RefreshReport();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTitle.Text))
            {
                BindReport(txtTitle.Text);
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTitle.Text))
            {
                BindReport(txtTitle.Text);
            }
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
        /// Lays out a 33-pixel title bar docked at the top, holding the label, text box and "修改"
        /// button, with the viewer filling the rest. The Load and button Click handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnTitle = new DevComponents.DotNetBar.ButtonX();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 33);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1008, 668);
            this.reportViewer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnTitle);
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 33);
            this.panel1.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "标题：";
            // 
            // btnTitle
            // 
            this.btnTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTitle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTitle.Location = new System.Drawing.Point(359, 5);
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.Size = new System.Drawing.Size(75, 23);
            this.btnTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTitle.TabIndex = 1;
            this.btnTitle.Text = "修改";
            this.btnTitle.Click += new System.EventHandler(this.btnTitle_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(73, 5);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(265, 21);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Text = "动物研究所";
            // 
            // FmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 701);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panel1);
            this.Name = "FmReport";
            this.Text = "报表打印";
            this.Load += new System.EventHandler(this.FmReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
