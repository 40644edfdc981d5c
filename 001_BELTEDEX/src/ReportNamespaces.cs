// 报表代码（FmReport.cs、CExportWord.cs、ReportData.cs）using 了这些命名空间，但不用其中的类型；
// 工程里没有文件声明它们，这里声明，使 using 能够编译。
namespace BELTEDEX.SQLiteImpl
{
}

namespace BELTEDEX.Common.Service
{
}

namespace BELTEDEX.Common.Pojos
{
}
