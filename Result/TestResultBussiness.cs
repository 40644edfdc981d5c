/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace BELTEDEX.Result
{
    public class TestResultBussiness
    {
        #region --构造函数

        public TestResultBussiness()
        {

        }
        #endregion
    }
}
