// 替身：代替 Microsoft.Office.Interop.Word（Office 互操作程序集，包源不提供）。
// 报表代码（ReportData.cs、CExportWord.cs）只 using 这个命名空间，不用其中任何类型；
// Word 文档由 WordHelper 用 DocumentFormat.OpenXml 生成。
namespace Microsoft.Office.Interop.Word
{
}
