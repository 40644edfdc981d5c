using System.ComponentModel;

namespace BELTEDEX.DAL
{
    /// <summary>
    /// Values 1 to 3 identify analyzer models; 0, 4 and 5 are the device sorts the analyzer dialog
    /// switches on. Each value is an EquipSort row. The descriptions repeat the member names.
    /// </summary>
    public enum EnumEquipSort
    {
        [Description("分析仪")]
        分析仪 = 0,
        [Description("HV_FIA3000Plus")]
        HV_FIA3000Plus = 1,
        [Description("HV_FIA3000")]
        HV_FIA3000 = 2,
        [Description("HV_COA7000")]
        HV_COA7000 = 3,
        [Description("流水线")]
        流水线 = 4,
        [Description("队列管理器")]
        队列管理器 = 5
    }

     /// <summary>
     /// Value 0 means serial and value 1 means Ethernet.
     /// </summary>
     public enum EnumCommModeCode
    {
        [Description("串口")]
        串口 = 0,
        [Description("以太网")]
        以太网 = 1,
    }
}
