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
        public readonly string Path;

        public TestDb()
        {
            string shipped = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", "BELTEDEX.db");
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BELTEDEX-test-" + Guid.NewGuid().ToString("N") + ".db");
            File.Copy(shipped, Path);
            AppConfig.Instance.UpdateSqliteDbDataSource(Path);
        }

        public void Dispose()
        {
            File.Delete(Path);
        }
    }
}
