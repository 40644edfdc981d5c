using System.Drawing;
using System.Windows.Forms;

namespace BELTEDEX
{
    /// <summary>
    /// 等待窗口：耗时操作进行时显示提示文字
    /// </summary>
    public class FmLoading : Form
    {
        private Label lblText;

        /// <summary>
        /// The same text fills the label and the caption; with no border the caption bar is not
        /// drawn, so the label is what the user sees.
        /// </summary>
        public FmLoading(string text)
        {
            this.lblText = new Label();
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.lblText.Font = new Font("微软雅黑", 12F);
            this.lblText.Text = text;
            this.Controls.Add(this.lblText);
            this.ClientSize = new Size(300, 80);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = text;
        }
    }
}
