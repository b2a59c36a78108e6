/*
 * Encrypts text to hex-encoded AES ciphertext and decrypts it back, using a key derived from a
 * password. It also builds a signature by joining dictionary entries with a secret, URI-escaping
 * the result and taking an MD5 digest. Encrypt and Decrypt share GetKey, so the same password
 * yields the same key.
 */
using Jalrano.Crypto;
using Jalrano.Crypto.Common;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jalrano.Signature
{
    public class CryptoUnit
    {
        public static byte[] GetKey(string password)
        {
            var shaProvider = SHAProvider.Instance;
            // The password is hashed, then that digest is hashed again, and only the first 16
            // bytes are kept as the key.
            return shaProvider.Sha1Bytes(shaProvider.Sha1Bytes(password)).Take(16).ToArray();//只取前16字节
        }

        //内容password用于生成密码
        public static string Encrypt(string context, string password)
        {
            var inBytes = Encoding.UTF8.GetBytes(context);
            var key = GetKey(password);
            return HexCommon.FromBytesToHexString(AESProvider.Instance.EncryptBytes(inBytes, key, null));
        }

        //内容password用于生成密码
        public static string Decrypt(string context, string password)
        {
            // The input must be a hex string such as Encrypt returns, and the same password must
            // be given to rebuild the key.
            var inBytes = HexCommon.FromHexStringToBytes(context);
            var key = GetKey(password);
            var outBytes = AESProvider.Instance.DecryptBytes(inBytes, key, null);
            return Encoding.UTF8.GetString(outBytes);
        }
        public static string GetSign(Dictionary<string, object> data, string appSecret)
        {
            var sign = "";
            // For {a:1, b:2} and secret s this gives "a=1,b=2,secret=s", which escaping turns into
            // "a%3D1%2Cb%3D2%2Csecret%3Ds".
            var baseString = GetMapString(data) + "secret=" + appSecret;
            var urlString = string.Empty;
            try
            {
                urlString = System.Uri.EscapeDataString(baseString);
            }
            catch (System.Exception ex)
            {
                // On failure the message is printed and hashing still runs, with urlString left
                // empty.
                System.Console.WriteLine(ex.Message);
            }
            try
            {
                sign = MD5Provider.GetMd5(urlString, true);
            }
            catch (System.Exception ex)
            {
                // If hashing fails the method returns an empty string instead of throwing.
                System.Console.WriteLine(ex.Message);
            }
            return sign;
        }
        static string GetMapString(Dictionary<string, object> node)
        {
            var sb = new StringBuilder();
            // Entries appear in the dictionary's own enumeration order, not sorted, and each one
            // is followed by a comma.
            foreach (var item in node)
            {
                sb.Append(item.Key).Append('=').Append(item.Value).Append(',');
            }
            return sb.ToString();
        }

    }

}
