/*
 * Signs a string dictionary by sorting its keys ordinally, concatenating only the values in that
 * order, and hashing the result with MD5Hash. One overload first adds the secret under the key
 * "appSecret", so the secret's position depends on how that key sorts among the others.
 */
using Jalrano.Signature.MD5;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jalrano.Signature
{
    public class UtilitySign
    {
        /// <summary>
        /// 字典排序加签名
        /// </summary>
        /// <param name="keyValuePairs">参与排序的字段</param>
        /// <param name="appSecret">secret</param>
        public static string GetSign(Dictionary<string, string> keyValuePairs, string appSecret)
        {
            // The collection initializer calls Add, so a caller dictionary that already holds
            // "appSecret" makes this throw. For {b:"2", a:"1"} and secret "s", the keys sort as a,
            // appSecret, b, and "1s2" is hashed.
            var dictionary = AsciiDictionary(new Dictionary<string, string>(keyValuePairs) { { "appSecret", appSecret } });
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                // Keys only decide the order. Their text is never hashed.
                sb.Append(pair.Value);
            }
            return MD5Hash.GetMd5(sb.ToString());
        }

        /// <summary>
        /// 字典排序加签名
        /// </summary>
        /// <param name="keyValuePairs"></param>
        public static string GetSign(Dictionary<string, string> keyValuePairs)
        {
            var dictionary = AsciiDictionary(new Dictionary<string, string>(keyValuePairs));
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                sb.Append(pair.Value);
            }
            return MD5Hash.GetMd5(sb.ToString());
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sArray">字典</param>
        /// <returns>排序后的字典</returns>
        private static Dictionary<string, string> AsciiDictionary(Dictionary<string, string> sArray)
        {
            Dictionary<string, string> asciiDic = new Dictionary<string, string>();
            string[] arrKeys = sArray.Keys.ToArray();
            // CompareOrdinal sorts by character code, so "B" comes before "a", regardless of
            // culture.
            Array.Sort(arrKeys, string.CompareOrdinal);
            foreach (string key in arrKeys)
            {
                string value = sArray[key];
                // GetSign relies on this dictionary enumerating entries in the order they were
                // added here.
                asciiDic.Add(key, value);
            }
            return asciiDic;
        }
    }
}
