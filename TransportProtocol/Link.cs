/*
 * Loads the settings for one communication link from a section of an INI file in the application's
 * config folder and exposes them as properties. The constructor reads every value immediately, and
 * the parameterless constructor uses the section "LinkC". GetLinkString formats the name, server
 * address, port and local address into one description line.
 */
using System;
using System.IO;
using System.Text;
using BELTEDEX.Common;
using System.Windows.Forms;

namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 链接同一设备的通讯链路类
    /// </summary>
    public class Link
    {
        protected string linkName;
        protected string serverIPAddress;
        protected int port;

        protected string localIPAddr;
        protected int delay;

        /// <summary>
        /// The path is built from Application.StartupPath, so it follows the executable's folder,
        /// not the current directory.
        /// </summary>
        private string strFile = Application.StartupPath + "\\config\\BELTEDEXConfig.ini";
        /// <summary>
        /// Nothing in this class opens or closes a link. The flag changes only through IsOpend.
        /// </summary>
        protected bool isOpend = false;

        public Link(string section)
        {
            Initialize(section);
        }
        public Link()
        {
            Initialize("LinkC");
        }

        /// <summary>
        /// 链路名称
        /// </summary>
        public string LinkName
        {
            get
            { return this.linkName; }
            set
            { linkName = value; }
        }

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        public string ServerIPAddress
        {
            get { return serverIPAddress; }
            set { serverIPAddress = value; }
        }

        /// <summary>
        /// 服务器Port
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// 本机IP地址
        /// </summary>
        public string LocalIPAddr
        {
            get { return localIPAddr; }
            set { localIPAddr = value; }
        }

        /// <summary>
        /// 通讯延迟时间（小于等于0，表示不延时）
        /// </summary>
        public int Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        /// <summary>
        /// 通讯链路是否已打开
        /// </summary>
        public bool IsOpend
        {
            get { return isOpend; }
            set { isOpend = value; }
        }

        /// <summary>
        /// 获取链路本身的描述信息
        /// </summary>
        /// <returns></returns>
        public string GetLinkString()
        {
            // The delay is not included in the description line.
            return string.Format("链路名称：{0}(服务器IP：{1} \tPort：{2}; \t 本机IP：{3})", LinkName,
                                  ServerIPAddress, Port, LocalIPAddr);
        }

        protected void Initialize(string section)
        {
            // A missing file throws at construction, so no Link can be created without the config
            // file.
            if (!File.Exists(strFile))
                throw new Exception(string.Format("配置文件:{0}不存在!", strFile));
            StringBuilder temp = new StringBuilder(256);
            // One buffer is reused for every key. Each result is copied to a string before the
            // next read overwrites it.
            CSIniFile.GetPrivateProfileString(section, "LinkName", "链路1", temp, 256, strFile);
            linkName = temp.ToString();
            CSIniFile.GetPrivateProfileString(section, "ServerIPAddress", "127.0.0.1", temp, 256, strFile);
            serverIPAddress = temp.ToString();
            // A missing Port key falls back to "8050". A non-numeric value makes int.Parse throw
            // FormatException out of the constructor.
            CSIniFile.GetPrivateProfileString(section, "Port", "8050", temp, 256, strFile);
            port = int.Parse(temp.ToString());
            CSIniFile.GetPrivateProfileString(section, "LocalIPAddr", "127.0.0.1", temp, 256, strFile);
            localIPAddr = temp.ToString();
            // A missing Delay key defaults to 1000. A non-numeric value throws, just as with Port.
            CSIniFile.GetPrivateProfileString(section, "Delay", "1000", temp, 256, strFile);
            delay = int.Parse(temp.ToString());
        }
    }
}
