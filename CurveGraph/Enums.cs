/*
 * Integer-backed enumerations for the graph layout mode and for a parameter's view type, line or
 * dot.
 */
namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 布局方式
    /// </summary>
    public enum EnLayoutMode : int
    {
        MultiGraphStyle = 0,
        AverageYGraphStyle = 1,
        SingleGraphStyle = 2,
    }

    /// <summary>
    /// 参数视图类型
    /// </summary>
    public enum EnParamViewType : int
    {
        Line = 0,
        Dot = 1,
    }
}
