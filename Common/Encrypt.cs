using System.Security.Cryptography;
using System.Text;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：密码的单向加密
    /// </summary>
    public static class Encrypt
    {
        /// <summary>
        /// 加密：同一字符串总得到同一结果，不能还原(SHA256，十六进制)
        /// </summary>
        /// <param name="text">明文</param>
        /// <returns>密文</returns>
        public static string Encode(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The UTF-8 bytes are hashed, so equal text always gives the same 64-character
                // upper-case hex string.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
