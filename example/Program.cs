/*
 * Command-line demo that takes a text and a password from the arguments. It encrypts the text and
 * decrypts it again, then prints signatures and an MD5 of the same text from several helpers. It
 * exits with 1 when fewer than two arguments are given and with 0 otherwise.
 */
using Jalrano.Signature;
using Jalrano.Signature.MD5;
using System;
using System.Collections.Generic;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- \"<text>\" <password>");
    return 1;
}
var text = args[0];
var password = args[1];

var encrypted = CryptoUnit.Encrypt(text, password);
Console.WriteLine("CryptoUnit.Encrypt: " + encrypted);
Console.WriteLine("CryptoUnit.Decrypt: " + CryptoUnit.Decrypt(encrypted, password));
Console.WriteLine("CryptoUnit.GetSign: " + CryptoUnit.GetSign(new Dictionary<string, object> { { "text", text } }, password));

var pairs = new Dictionary<string, string> { { "text", text } };
Console.WriteLine("UtilitySign.GetSign: " + UtilitySign.GetSign(pairs, password));
// The same pairs are signed without the password, so the two lines can be compared.
Console.WriteLine("UtilitySign.GetSign (no secret): " + UtilitySign.GetSign(pairs));
Console.WriteLine("MD5Hash.GetMd5: " + MD5Hash.GetMd5(text));
return 0;
