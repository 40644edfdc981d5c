// 替身：代替 DevComponents.DotNetBar（第三方界面控件库，包源不提供）。
// 只有 FmReport 用到的部分：ButtonX（带 ColorTable、Style 的按钮）和枚举 eButtonColor、eDotNetBarStyle。
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// 按钮配色
    /// </summary>
    public enum eButtonColor
    {
        /// <summary>
        /// 橙色带背景
        /// </summary>
        OrangeWithBackground
    }

    /// <summary>
    /// 控件风格
    /// </summary>
    public enum eDotNetBarStyle
    {
        /// <summary>
        /// 由风格管理器决定
        /// </summary>
        StyleManagerControlled
    }

    /// <summary>
    /// 按钮：普通 Button，按 ColorTable 上色
    /// </summary>
    public class ButtonX : Button
    {
        private eButtonColor _ColorTable;
        /// <summary>
        /// 按钮配色
        /// </summary>
        public eButtonColor ColorTable
        {
            get { return _ColorTable; }
            set
            {
                _ColorTable = value;
                if (value == eButtonColor.OrangeWithBackground)
                {
                    BackColor = Color.FromArgb(255, 204, 102);
                    UseVisualStyleBackColor = false;
                }
            }
        }

        private eDotNetBarStyle _Style;
        /// <summary>
        /// 控件风格：没有风格管理器，按系统按钮画
        /// </summary>
        public eDotNetBarStyle Style
        {
            get { return _Style; }
            set
            {
                _Style = value;
                FlatStyle = FlatStyle.Standard;
            }
        }
    }
}
