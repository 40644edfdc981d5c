using System;
using System.IO;
using BELTEDEX.Common;
using Xunit;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Tests on the database run one at a time (the connection string is process-wide), each on
    /// its own copy of the shipped DataBase/BELTEDEX.db.
    /// </summary>
    [CollectionDefinition("database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }

    /// <summary>
    /// A fresh copy of the shipped database, pointed at by the program's own
    /// AppConfig.UpdateSqliteDbDataSource; deleted on Dispose.
    /// </summary>
    public class TestDb : IDisposable
    {
        private readonly string _path;

        public TestDb()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", "BELTEDEX.db");
            _path = Path.Combine(Path.GetTempPath(), "BELTEDEX-test-" + Guid.NewGuid().ToString("N") + ".db");
            File.Copy(shipped, _path);
            AppConfig.Instance.UpdateSqliteDbDataSource(_path);
        }

        public void Dispose()
        {
            File.Delete(_path);
        }
    }
}
