/*
 * Parses three version bytes, each decoded as GBK text. For example, the bytes of '1', '2' and '3'
 * give ToString "V1.2.3". Bytes after the third are ignored.
 */
using System.Linq;
using System.Text;

namespace BELTEDEX.Protocol.Decode
{
    public class SoftwareVersion
    {
        public string VersionCodeFirst;
        public string VersionCodeSecond;
        public string VersionCodeThird;

        protected string versionString;

        public SoftwareVersion(byte[] dataIn)
        {
            // With fewer than three bytes every field stays null, so ToString gives "V..".
            if (dataIn.Length >= 3)
            {
                // The whole three-byte string is kept separately and exposed through
                // VersionString.
                versionString = BitConverterHL.GetString(dataIn.Take(3).ToArray(), 0, true, "GBK");

                VersionCodeFirst = BitConverterHL.GetString(dataIn.Skip(0).Take(1).ToArray(), 0, false, "GBK");
                VersionCodeSecond = BitConverterHL.GetString(dataIn.Skip(1).Take(1).ToArray(), 0, false, "GBK");
                VersionCodeThird = BitConverterHL.GetString(dataIn.Skip(2).Take(1).ToArray(), 0, false, "GBK");
            }
        }
        public string VersionString
        {
            get { return versionString; }
        }

        public override string ToString()
        {
            return "V" + VersionCodeFirst + "." + VersionCodeSecond + "." + VersionCodeThird;
        }

    }


}
