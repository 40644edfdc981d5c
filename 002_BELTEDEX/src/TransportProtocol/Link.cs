/*
 * Holds one data link's endpoint settings (server address, port, local address and delay), loaded
 * from a named section of an INI file in the config folder under the application startup path.
 * Both constructors run Initialize, which reads each key in turn into the fields. The properties
 * then expose the values for reading or overwriting, and GetLinkString formats them for display.
 * The open flag starts false and changes only through IsOpend.
 */
using System;
using System.IO;
using System.Text;
using BELTEDEX.Common;

namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 数据链路
    /// </summary>
    public class Link
    {
        protected string linkName;
        protected string serverIPAddress;
        protected int port;
        protected string localIPAddr;
        protected int delay;
        private string strFile = System.Windows.Forms.Application.StartupPath + "\\config\\BELTEDEXConfig.ini";

        //链路是否开通
        protected bool isOpend = false;

        /// <summary>
        /// section names the INI section to read, and construction fails with an exception if
        /// Initialize cannot read the config file.
        /// </summary>
        public Link(string section)
        {
            Initialize(section);
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Link()
        {
            Initialize("LinkC");//设置默认为配置文件中的LinkC
        }

        public string LinkName
        {
            get { return linkName; }
            set { linkName = value; }
        }

        public string ServerIPAddress
        {
            get { return serverIPAddress; }
            set { serverIPAddress = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string LocalIPAddr
        {
            get { return localIPAddr; }
            set { localIPAddr = value; }
        }

        public int Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        public bool IsOpend
        {
            get { return isOpend; }
            set { isOpend = value; }
        }

        /// <summary>
        /// 获取链路相关信息字符串
        /// </summary>
        /// <returns></returns>
        public string GetLinkString()
        {
            return string.Format("链路名称：{0}(服务器IP：{1} \tPort：{2}; \t 本机IP：{3})",
                LinkName,
                ServerIPAddress,
                Port,
                LocalIPAddr);
        }

        /// <summary>
        ///从配置文件获取链路的所有属性信息,并进行初始化
        /// </summary>
        /// <param name="section"></param>
        protected void Initialize(string section)
        {
            // A missing file ends construction with an exception naming the expected path.
            if (!File.Exists(strFile))
                throw new Exception(string.Format("配置文件:{0}不存在!", strFile));
            // One 256-character buffer is reused for every key, and each read overwrites it before
            // its value is copied out with ToString.
            StringBuilder tempstr = new StringBuilder(256);

            //从配置文件中获取链路的所有属性
            CSIniFile.GetPrivateProfileString(section, "LinkName", "链路1", tempstr, 256, strFile); linkName = tempstr.ToString();
            CSIniFile.GetPrivateProfileString(section, "ServerIPAddress", "127.0.0.1", tempstr, 256, strFile); serverIPAddress = tempstr.ToString();
            // The third argument is the fallback text for the key. Port and Delay go through
            // int.Parse, so a non-numeric entry throws FormatException and the link is not
            // created.
            CSIniFile.GetPrivateProfileString(section, "Port", "8050", tempstr, 256, strFile); port = int.Parse(tempstr.ToString());
            CSIniFile.GetPrivateProfileString(section, "LocalIPAddr", "127.0.0.1", tempstr, 256, strFile); localIPAddr = tempstr.ToString();
            CSIniFile.GetPrivateProfileString(section, "Delay", "1000", tempstr, 256, strFile); delay = int.Parse(tempstr.ToString());
        }
    }
}
