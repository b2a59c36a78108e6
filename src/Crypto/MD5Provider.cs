/*
 * Wraps MD5Hash.GetMd5, upper-casing its result when upper is true and returning it unchanged
 * otherwise.
 */
using Jalrano.Signature.MD5;

namespace Jalrano.Crypto
{
    public class MD5Provider
    {
        public static string GetMd5(string input, bool upper)
        {
            var md5 = MD5Hash.GetMd5(input);
            return upper ? md5.ToUpperInvariant() : md5;
        }
    }
}
