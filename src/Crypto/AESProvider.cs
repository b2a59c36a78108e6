/*
 * Encrypts and decrypts byte arrays with AES and PKCS7 padding, choosing ECB or CBC by whether an
 * IV is passed; it holds no state, so one shared Instance serves all callers.
 */
using System.Security.Cryptography;

namespace Jalrano.Crypto
{
    public class AESProvider
    {
        public static readonly AESProvider Instance = new AESProvider();

        //iv为null时用ECB,否则用CBC
        public byte[] EncryptBytes(byte[] data, byte[] key, byte[] iv)
        {
            // A new Aes is made and disposed on each call; a key that is not 16, 24 or 32 bytes
            // throws when assigned.
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                return iv == null ? aes.EncryptEcb(data, PaddingMode.PKCS7) : aes.EncryptCbc(data, iv, PaddingMode.PKCS7);
            }
        }

        public byte[] DecryptBytes(byte[] data, byte[] key, byte[] iv)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                // A wrong key usually fails the padding check here and throws
                // CryptographicException.
                return iv == null ? aes.DecryptEcb(data, PaddingMode.PKCS7) : aes.DecryptCbc(data, iv, PaddingMode.PKCS7);
            }
        }
    }
}
