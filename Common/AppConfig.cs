using System.Configuration;
using System.Data.Common;
using System.Data.EntityClient;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：程序配置文件(BELTEDEX.exe.config)的读写
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Created once when the class is first used, and the private constructor keeps it the only
        /// instance.
        /// </summary>
        private static readonly AppConfig instance = new AppConfig();

        /// <summary>
        /// 单例
        /// </summary>
        public static AppConfig Instance
        {
            get { return instance; }
        }

        private AppConfig()
        {
        }

        /// <summary>
        /// 把连接字符串BELTEDEXEntities的数据源指向数据库文件
        /// </summary>
        /// <param name="dbFile">SQLite数据库文件</param>
        public void UpdateSqliteDbDataSource(string dbFile)
        {
            // ConfigurationUserLevel.None opens the application's own .config file, not a per-user
            // file.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConnectionStringSettings setting = config.ConnectionStrings.ConnectionStrings["BELTEDEXEntities"];
            // Without the BELTEDEXEntities entry nothing is changed and the file is not written.
            if (setting == null)
                return;
            // Only the provider's data source is replaced, and the entity metadata and other
            // provider keys are kept.
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder(setting.ConnectionString);
            DbConnectionStringBuilder providerBuilder = new DbConnectionStringBuilder();
            providerBuilder.ConnectionString = entityBuilder.ProviderConnectionString;
            //原生SQLite只认"/"
            providerBuilder["data source"] = dbFile.Replace('\\', '/');
            entityBuilder.ProviderConnectionString = providerBuilder.ConnectionString;
            setting.ConnectionString = entityBuilder.ConnectionString;
            // Saves only the changed settings, then RefreshSection makes later reads load the new
            // value.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
            //Mono的RefreshSection不重读已加载的配置，此时直接改内存中的连接字符串
            ConnectionStringSettings current = ConfigurationManager.ConnectionStrings["BELTEDEXEntities"];
            if (current != null && current.ConnectionString != setting.ConnectionString)
                current.ConnectionString = setting.ConnectionString;
        }
    }
}
