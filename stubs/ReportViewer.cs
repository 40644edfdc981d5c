// 替身：代替 Microsoft.Reporting.WinForms（微软 ReportViewer 报表控件，包源不提供）。
// 只有 FmReport 用到的部分。它不排版 .rdlc 的版面，只读报表文件声明的参数和数据集，
// 把参数值和数据行以纯文本显示在控件里；设置报表文件没有声明的参数时抛出异常，与原控件一样。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// 报表参数：名称和值
    /// </summary>
    public class ReportParameter
    {
        internal string Name;
        internal string Value;

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// 报表数据源：数据集名称和数据（一个集合，每个元素一行）
    /// </summary>
    public class ReportDataSource
    {
        internal string Name;
        internal object Value;

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
    }

    /// <summary>
    /// 本地报表：报表文件、参数值、数据源
    /// </summary>
    public class LocalReport
    {
        /// <summary>
        /// 报表文件（.rdlc）路径
        /// </summary>
        public string ReportPath { get; set; }

        /// <summary>
        /// 数据源，名称对应报表文件中的数据集
        /// </summary>
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>
        /// 已设置的参数值
        /// </summary>
        internal Dictionary<string, string> ParameterValues = new Dictionary<string, string>();

        /// <summary>
        /// 读报表文件
        /// </summary>
        internal XDocument LoadDefinition()
        {
            return XDocument.Load(ReportPath);
        }

        /// <summary>
        /// 报表文件中某类元素的 Name 属性，按文件中的顺序
        /// </summary>
        internal static List<string> Names(XContainer definition, string elementName)
        {
            return definition.Descendants().Where(e => e.Name.LocalName == elementName)
                .Select(e => (string)e.Attribute("Name")).ToList();
        }

        /// <summary>
        /// 设置参数；报表文件没有声明的参数一律拒绝，且不设置其中任何一个
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = Names(LoadDefinition(), "ReportParameter");
            foreach (ReportParameter p in parameters)
            {
                if (!declared.Contains(p.Name))
                    throw new ArgumentException("报表 " + ReportPath + " 没有声明参数“" + p.Name + "”", "parameters");
            }
            foreach (ReportParameter p in parameters)
            {
                ParameterValues[p.Name] = p.Value;
            }
        }
    }

    /// <summary>
    /// 报表查看器：以纯文本显示报表的参数和数据行
    /// </summary>
    public class ReportViewer : UserControl
    {
        private TextBox txtReport = new TextBox();

        public ReportViewer()
        {
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.WordWrap = false;
            txtReport.Dock = DockStyle.Fill;
            txtReport.TabStop = false;
            Controls.Add(txtReport);
        }

        /// <summary>
        /// 本地报表
        /// </summary>
        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// 重设页面设置：纯文本显示没有页面，无事可做
        /// </summary>
        public void ResetPageSettings()
        {
        }

        /// <summary>
        /// 生成报表：按报表文件声明的顺序列出参数值，再列出每个数据集的数据行
        /// </summary>
        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                XDocument definition = LocalReport.LoadDefinition();
                foreach (string name in LocalReport.Names(definition, "ReportParameter"))
                {
                    string value;
                    LocalReport.ParameterValues.TryGetValue(name, out value);
                    sb.AppendLine(name + "：" + value);
                }
                foreach (XElement dataSet in definition.Descendants().Where(e => e.Name.LocalName == "DataSet"))
                {
                    string dataSetName = (string)dataSet.Attribute("Name");
                    sb.AppendLine();
                    sb.AppendLine("[" + dataSetName + "]");
                    ReportDataSource source = LocalReport.DataSources.FirstOrDefault(d => d.Name == dataSetName);
                    if (source == null)
                    {
                        sb.AppendLine("没有为数据集“" + dataSetName + "”提供数据源");
                        continue;
                    }
                    List<string> fields = dataSet.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToList();
                    foreach (object row in (IEnumerable)source.Value)
                    {
                        List<string> cells = new List<string>();
                        foreach (string field in fields)
                        {
                            object value = row.GetType().GetProperty(field)?.GetValue(row, null);
                            if (value != null) cells.Add(field + "=" + value);
                        }
                        sb.AppendLine(string.Join("  ", cells));
                    }
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine(ex.Message);
            }
            txtReport.Text = sb.ToString();
        }
    }
}
