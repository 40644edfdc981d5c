/*
 * Reads and writes string settings kept as Setting elements, each with key and value attributes,
 * under a Settings root in ReportSetting.xml in the application startup folder. Each call loads
 * the file again, and SetSetting saves the whole document after each change, so no state is held
 * between calls apart from the path.
 */
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
namespace BELTEDEX
{
    public class ReportSetting
    {
        /// <summary>
        /// Key names for the report settings; each field holds its own name as the key string.
        /// </summary>
        public static string ReportName = "ReportName";
        public static string LOGOImage = "LOGOImage";
        public static string MainField = "MainField";
        public static string EndField = "EndField";
        public static string PaperType = "PaperType";
        public static string PaperDirection = "PaperDirection";
        public static string settingXmlPath = Application.StartupPath + "\\ReportSetting.xml";
        /// <summary>
        /// Returns an empty string when the file is missing or the key is absent. Keys must not
        /// contain a single quote, since the key is placed between single quotes in the XPath.
        /// </summary>
        public static string GetSettingByKey(string key)
        {
            string result = string.Empty;
            if (File.Exists(settingXmlPath))
            {
                XmlDocument doc = new XmlDocument();
                // With a null XmlResolver, loading does not resolve external resources such as
                // DTDs.
                doc.XmlResolver = null;
                doc.Load(settingXmlPath);
                XmlNode node = doc.SelectSingleNode("//Setting[@key='" + key + "']");
                if (node != null)
                {
                    return node.Attributes["value"].Value;
                }
            }
            return result;
        }
        public static bool SetSetting(string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // When no file exists, an in-memory Settings root is created, and the file is written
            // on save.
            if (File.Exists(settingXmlPath))
            {
                doc.Load(settingXmlPath);  
            }
            else
            {
                XmlElement el = doc.CreateElement("Settings");
                doc.AppendChild(el);
            }
            // False is returned only when the loaded file's root element is not named Settings.
            XmlNode root = doc.SelectSingleNode("Settings");
            if (root != null)
            {
                XmlNode node = root.SelectSingleNode("Setting[@key='" + key + "']");
                // A new key gets a Setting element with empty key and value attributes; these are
                // filled just below, on the same path that updates an existing key.
                if (node == null)
                {
                    node = doc.CreateElement("Setting");
                    XmlAttribute att = doc.CreateAttribute("key");
                    node.Attributes.Append(att);
                    XmlAttribute att_value = doc.CreateAttribute("value");
                    node.Attributes.Append(att_value);
                    root.AppendChild(node);
                    
                }
                node.Attributes["key"].Value = key;
                node.Attributes["value"].Value = value;
                doc.Save(settingXmlPath);  
                return true;
            }
            return false;
        }
    }
}
