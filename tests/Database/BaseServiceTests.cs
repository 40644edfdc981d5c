using System;
using System.Data;
using BELTEDEX.DAL;
using Xunit;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Tests sharing the test database run one after another.
    /// </summary>
    [Collection("database")]
    public class BaseServiceTests
    {
        [Fact]
        public void LinqToDataTableMakesOneColumnPerPropertyAndDbNullForNull()
        {
            using (new TestDb())
            {
                // A DateTime? property becomes a DateTime column, and a null value becomes DBNull.
                DataTable dt = new CommModeService().LINQToDataTable(new[] { new { Code = 1, Time = (DateTime?)null }, new { Code = 2, Time = (DateTime?)new DateTime(2024, 1, 1) } });
                Assert.Equal(typeof(DateTime), dt.Columns["Time"].DataType);
                Assert.Equal(DBNull.Value, dt.Rows[0]["Time"]);
                Assert.Equal(2, dt.Rows[1]["Code"]);
                // An empty sequence yields a table with no columns.
                Assert.Empty(new CommModeService().LINQToDataTable(new object[0]).Columns);
            }
        }
    }
}
