using System;
using System.Data.SQLite;
using System.Reflection;

namespace BELTEDEX.Model
{
    /// <summary>
    /// BELTEDEXEntities的运行准备：在第一个ObjectContext创建之前，补齐EF4在Mono上访问SQLite所缺的部分
    /// </summary>
    public partial class BELTEDEXEntities
    {
        /// <summary>
        /// Being static, this runs once before the first context is built, so the handlers are
        /// never attached twice.
        /// </summary>
        static BELTEDEXEntities()
        {
            // Mono's System.Data.Entity.dll lacks its embedded schemas (System.Data.Resources.*.xsd);
            // EntityFramework.dll (EF6) holds the same resources under the same names.
            AppDomain.CurrentDomain.ResourceResolve += ResolveSchemaResource;
            // SQL written by System.Data.SQLite.Linq calls CHARINDEX and last_rows_affected().
            SQLiteFunction.RegisterFunction(typeof(CharIndexFunction));
            SQLiteConnection.Changed += SQLiteConnection_Changed;
        }

        /// <summary>
        /// 缺失的System.Data.Resources.*资源由EntityFramework.dll提供
        /// </summary>
        private static Assembly ResolveSchemaResource(object sender, ResolveEventArgs args)
        {
            // Other resource names return null, so lookups unrelated to the schemas are left to
            // the runtime.
            if (args.Name == null || !args.Name.StartsWith("System.Data.Resources."))
                return null;
            return Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        }

        /// <summary>
        /// 连接打开后：绑定last_rows_affected()；连接串要求外键时打开外键检查
        /// </summary>
        private static void SQLiteConnection_Changed(object sender, ConnectionEventArgs e)
        {
            SQLiteConnection conn = sender as SQLiteConnection;
            // Changed is raised for many event types, and only Opened needs this setup.
            if (conn == null || e.EventType != SQLiteConnectionEventType.Opened)
                return;
            // Bound per connection rather than registered globally, because the function must read
            // Changes of this very connection.
            conn.BindFunction(new SQLiteFunctionAttribute("last_rows_affected", 0, FunctionType.Scalar), new LastRowsAffectedFunction(conn));
            // System.Data.SQLite 2.0.4 ignores "foreign keys=True" with Debian's libsqlite3.
            if (new SQLiteConnectionStringBuilder(conn.ConnectionString).ForeignKeys)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA foreign_keys = ON", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// CHARINDEX(子串, 字符串[, 起始位置])：从1开始的位置，找不到为0
        /// </summary>
        [SQLiteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class CharIndexFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                    return DBNull.Value;
                string needle = Convert.ToString(args[0]);
                string text = Convert.ToString(args[1]);
                // SQL positions are 1-based, and a zero or negative start counts from the
                // beginning. CHARINDEX('b','abc',2) gives start 1 and returns 2.
                int start = args.Length > 2 ? Math.Max(Convert.ToInt32(args[2]) - 1, 0) : 0;
                // IndexOf would throw for a start past the end, so this reports not found instead.
                if (start > text.Length)
                    return 0;
                return text.IndexOf(needle, start, StringComparison.Ordinal) + 1;
            }
        }

        /// <summary>
        /// last_rows_affected()：本连接上一条INSERT/UPDATE/DELETE影响的行数
        /// </summary>
        private class LastRowsAffectedFunction : SQLiteFunction
        {
            private readonly SQLiteConnection _conn;

            public LastRowsAffectedFunction(SQLiteConnection conn)
            {
                _conn = conn;
            }

            public override object Invoke(object[] args)
            {
                return _conn.Changes;
            }
        }
    }
}
