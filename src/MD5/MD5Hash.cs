/*
 * Computes the MD5 digest of a string's bytes under the runtime's default encoding. It returns the
 * digest as lowercase hex, two characters per byte.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Jalrano.Signature.MD5
{
    public class MD5Hash
    {
        public static string GetMd5(string input)
        {
            using var md5 = new MD5CryptoServiceProvider();
            var result = md5.ComputeHash(Encoding.Default.GetBytes(input));
            var sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
