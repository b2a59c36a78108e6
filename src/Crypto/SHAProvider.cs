/*
 * Computes SHA-1 digests of strings or byte arrays; the string overload encodes the text and
 * forwards to the byte overload.
 */
using System.Security.Cryptography;
using System.Text;

namespace Jalrano.Crypto
{
    public class SHAProvider
    {
        public static readonly SHAProvider Instance = new SHAProvider();

        //文本按UTF-8取字节
        public byte[] Sha1Bytes(string input)
        {
            return Sha1Bytes(Encoding.UTF8.GetBytes(input));
        }

        public byte[] Sha1Bytes(byte[] input)
        {
            // Always returns a 20-byte digest, even for empty input.
            return SHA1.HashData(input);
        }
    }
}
