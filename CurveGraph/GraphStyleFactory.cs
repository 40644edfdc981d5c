namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// 曲线布局方式工厂
    /// </summary>
    public class GraphStyleFactory
    {
        /// <summary>
        /// 按布局方式生成曲线布局
        /// </summary>
        /// <param name="layoutMode">布局方式</param>
        /// <returns></returns>
        public static IGraphStyle CreateGraphStyle(EnLayoutMode layoutMode)
        {
            switch (layoutMode)
            {
                case EnLayoutMode.MultiGraphStyle:
                    return new MultiGraphStyle();
                case EnLayoutMode.SingleGraphStyle:
                    return new SingleGraphStyle();
                default:
                    // AverageYGraphStyle is the control's default layout.
                    return new AverageYGraphStyle();
            }
        }
    }
}
