/*
 * Converts between byte arrays and hex strings through Convert.
 */
using System;

namespace Jalrano.Crypto.Common
{
    public class HexCommon
    {
        //每字节两位小写十六进制
        public static string FromBytesToHexString(byte[] bytes)
        {
            return Convert.ToHexStringLower(bytes);
        }

        public static byte[] FromHexStringToBytes(string hex)
        {
            // Either case is accepted; odd length or non-hex characters throw FormatException.
            return Convert.FromHexString(hex);
        }
    }
}
