/*
 * Parses a software version from the first three bytes of a buffer. It keeps the three bytes read
 * as one string and also each byte as its own string, both using the GBK encoding. ToString shows
 * the three parts in the form V{first}.{second}.{third}.
 */
using System.Text;
using DO = BELTEDEX.Model;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using System.Linq;
using BELTEDEX.Common;


namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// 软件版号
    /// </summary>
    public class SoftwareVersion
    {
        /// <summary>
        /// 主版本
        /// </summary>
        public string VersionCodeFirst;//1byte
        /// <summary>
        /// 次版本
        /// </summary>
        public string VersionCodeSecond;//1byte
        /// <summary>
        /// 小版本
        /// </summary>
        public string VersionCodeThird;//1byte
        /// <summary>
        /// 版本字符串
        /// </summary>
        protected string versionString;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataIn">数据</param>
        public SoftwareVersion(byte[] dataIn)
        {
            // A null buffer throws here. With fewer than three bytes every field stays null, so
            // VersionString is null and ToString returns "V..".
            if (dataIn.Length >= 3)
            {
                //获取字符串
                versionString = BitConverterHL.GetString(dataIn.Take(3).ToArray(), 0, true, "GBK");

                // Each part is read from exactly one byte, so a part can be only a single GBK
                // character.
                VersionCodeFirst = BitConverterHL.GetString(dataIn.Skip(0).Take(1).ToArray(), 0, false, "GBK");
                VersionCodeSecond = BitConverterHL.GetString(dataIn.Skip(1).Take(1).ToArray(), 0, false, "GBK");
                VersionCodeThird = BitConverterHL.GetString(dataIn.Skip(2).Take(1).ToArray(), 0, false, "GBK");
            }
        }

        /// <summary>
        /// 获取版本字符串
        /// </summary>
        public string VersionString
        {
            get { return versionString; }
        }

        /// <summary>
        /// 显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Built from the three separate parts rather than from versionString, so the two forms
            // can differ in how the bool flag passed to GetString affects the result.
            return "V" + VersionCodeFirst + "." + VersionCodeSecond + "." + VersionCodeThird;
        }
    }
}
