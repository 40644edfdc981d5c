using System;
using System.Data;
using System.Linq;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class LogServiceTests
    {
        [Fact]
        public void LogsAreKeptQueriedAndCleared()
        {
            using (new TestDb())
            {
                OmcLogService logs = new OmcLogService();
                DateTime t = new DateTime(2024, 1, 2, 3, 4, 5);
                // The 1200-character content is stored cut to 1000 characters, as the length check
                // below shows.
                logs.Add(OmcLog.CreateOmcLog(logs.GetMaxLID() + 1, t, "客户端", "仪器", "搜索", 0, new string('x', 1200), 0, 1));
                logs.Add(OmcLog.CreateOmcLog(logs.GetMaxLID() + 1, t.AddHours(1), "仪器", "客户端", "结果", 2, "ok", 0, 0));
                Assert.Equal(2, new OmcLogService().GetMaxLID());
                Assert.Equal(1000, new OmcLogService().GetAll().First().InfoContent.Length);

                // Only the second log matches "仪器" in this position, so one row with LID 2 comes
                // back, its direction and type codes turned into text.
                DataTable dt = new LogService().GetListByQuery("", "仪器", "", -1, -1, 0, t, null);
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(2L, dt.Rows[0]["LID"]);
                Assert.Equal("设备->服务端", dt.Rows[0]["InfoDirection"]);
                Assert.Equal("信息", dt.Rows[0]["InfoType"]);

                Assert.True(new LogService().ClearAllLog());
                // On an empty table GetMaxLID gives 0, so the next Add starts again at LID 1.
                Assert.Equal(0, new OmcLogService().GetMaxLID());
            }
        }
    }
}
