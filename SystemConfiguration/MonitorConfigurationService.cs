/*
 * Reads and writes the UDP monitor settings in the Configuration section of an INI file under the
 * application's startup folder. GetConfiguration fills a MonitorConfiguration from four keys and
 * uses a default for any key that is absent. SaveConfiguration creates the folder and file as
 * needed and writes all four keys back through a wrapper that turns exceptions into false.
 */
using System;
using System.Text;
using BELTEDEX.Common;
using BELTEDEX.Model;
using System.Windows.Forms;
namespace BELTEDEX.SystemConfiguration
{
    public class MonitorConfigurationService
    {
        #region 配置文件路径
        /// <summary>
        /// The path is static and built from Application.StartupPath, so it follows the
        /// executable's folder rather than the current working directory.
        /// </summary>
        public static string strFile = Application.StartupPath + @"\config\BELTEDEXConfig.ini";
        #endregion

        public MonitorConfiguration GetConfiguration()
        {
            MonitorConfiguration monitorConfiguration = new MonitorConfiguration();

            // A missing file is an error here, not a reason to use the defaults; the defaults
            // apply only to keys absent from an existing file.
            if (!System.IO.File.Exists(strFile))
                throw new Exception(string.Format("配置文件:{0}不存在!", strFile));

            StringBuilder strRead = new StringBuilder(256);
            CSIniFile.GetPrivateProfileString("Configuration", "UDPRecvTimeout", "6", strRead, 256, strFile);
            // int.Parse throws on a non-numeric value. The value is in seconds, which UdpProvider
            // multiplies by 1000.
            monitorConfiguration.UDPRecvTimeout = int.Parse(strRead.ToString());
            CSIniFile.GetPrivateProfileString("Configuration", "LocalIP", "127.0.0.1", strRead, 256, strFile);
            monitorConfiguration.LocalIP = strRead.ToString();
            CSIniFile.GetPrivateProfileString("Configuration", "LocalPort", "6601", strRead, 256, strFile);
            // UInt16.Parse rejects values above 65535 or below 0, so a bad port stops the whole
            // read with an exception.
            monitorConfiguration.LocalPort = UInt16.Parse(strRead.ToString());
            CSIniFile.GetPrivateProfileString("Configuration", "BroadcastIP", "255.255.255.255", strRead, 256, strFile);
            monitorConfiguration.BroadcastIP = strRead.ToString();
            return monitorConfiguration;
        }
        public bool SaveConfiguration(MonitorConfiguration mo)
        {
            bool ret = true;
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(strFile);
                if (!System.IO.Directory.Exists(fi.DirectoryName))
                {
                    System.IO.Directory.CreateDirectory(fi.DirectoryName);
                }
                if (!System.IO.File.Exists(strFile))
                {
                    // File.Create returns an open stream, which is closed at once so the INI
                    // writes below can open the file.
                    System.IO.File.Create(strFile).Close();
                }
                // Every key is written; ret becomes false when a write fails or when creating the
                // directory or file throws.
                ret = WritePrivateProfileString("Configuration", "UDPRecvTimeout", mo.UDPRecvTimeout.ToString(), strFile)
                    & WritePrivateProfileString("Configuration", "LocalIP", mo.LocalIP, strFile)
                    & WritePrivateProfileString("Configuration", "LocalPort", mo.LocalPort.ToString(), strFile)
                    & WritePrivateProfileString("Configuration", "BroadcastIP", mo.BroadcastIP, strFile);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns false if the call throws or CSIniFile.WritePrivateProfileString reports failure.
        /// </summary>
        public bool WritePrivateProfileString(string section, string key, string keyValue, string fileName)
        {
            bool ret = true;
            try
            {
                ret = CSIniFile.WritePrivateProfileString(section, key, keyValue, fileName);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
    }
}
