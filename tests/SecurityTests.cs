/*
 * xUnit tests that pin the outputs of CryptoUnit, UtilitySign and MD5Hash to fixed hex strings, so
 * any change to text encoding, key ordering or letter case in those helpers makes them fail.
 */
using Jalrano.Signature.MD5;
using System.Collections.Generic;
using System.Security.Cryptography;
using Xunit;

namespace Jalrano.Signature.Tests
{
    //期望值均由 sha1sum、openssl enc -aes-128-ecb、md5sum 在项目外算出
    public class SecurityTests
    {
        [Fact]
        public void EncryptGivesKnownHexAndDecryptOnlyWithSamePassword()
        {
            var hex = CryptoUnit.Encrypt("你好, world", "secret");
            // The text is 13 UTF-8 bytes, so PKCS7 padding fills one 16-byte block, giving 32
            // lowercase hex digits.
            Assert.Equal("13b69c83b2b9f8000a24922a14913cd1", hex);
            Assert.Equal("你好, world", CryptoUnit.Decrypt(hex, "secret"));
            // A wrong password must throw rather than return other text; ThrowsAny also accepts
            // subclasses of CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => CryptoUnit.Decrypt(hex, "other"));
        }

        [Fact]
        public void CryptoUnitSignIsUpperMd5OfEscapedMapInItsOrder()
        {
            var data = new Dictionary<string, object> { { "k1", "v1" }, { "k2", "v 2" } };
            // k1%3Dv1%2Ck2%3Dv%202%2Csecret%3DS
            Assert.Equal("AB7863F4181E54BDF36B67FAFB977E6A", CryptoUnit.GetSign(data, "S"));
        }

        [Fact]
        public void UtilitySignJoinsValuesInOrdinalKeyOrder()
        {
            var pairs = new Dictionary<string, string> { { "b", "x" }, { "B", "y" } };
            // B < appSecret < b: "yzx" 与 "yx"
            Assert.Equal("346da78be39d39780fc18f728f51057b", UtilitySign.GetSign(pairs, "z"));
            // Without a secret only the two values are joined, so this digest differs from the one
            // above.
            Assert.Equal("0b82a7c1ad82c6280c00e30b81be916d", UtilitySign.GetSign(pairs));
        }

        [Fact]
        public void Md5HashGivesKnownHex()
        {
            // Lowercase hex, unlike the uppercase digest that CryptoUnit.GetSign is expected to
            // return.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Hash.GetMd5("abc"));
        }
    }
}
