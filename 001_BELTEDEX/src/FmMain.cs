using System;
using System.Windows.Forms;

namespace BELTEDEX
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FmMain : Form
    {
        public FmMain()
        {
            InitializeComponent();
        }
    }
}
