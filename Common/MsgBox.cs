using System.Windows.Forms;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：统一的消息提示框
    /// </summary>
    public static class MsgBox
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public static DialogResult Information(string text)
        {
            // Information and Error differ only in caption and icon; both show a single OK button.
            return MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public static DialogResult Error(string text)
        {
            return MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 普通信息
        /// </summary>
        public static DialogResult Show(string text)
        {
            // Only the caption is set, so this shows the default OK button and no icon.
            return MessageBox.Show(text, "提示");
        }
    }
}
