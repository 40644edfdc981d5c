using System.ComponentModel;

namespace BELTEDEX.DAL
{
    /// <summary>
    /// The numeric values start at 1 and identify analyzer models. The descriptions repeat the
    /// member names.
    /// </summary>
    public enum EnumEquipSort
    {
        [Description("HV_FIA3000Plus")]
        HV_FIA3000Plus = 1,
        [Description("HV_FIA3000")]
        HV_FIA3000 = 2,
        [Description("HV_COA7000")]
        HV_COA7000 = 3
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
