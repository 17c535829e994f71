/*
 * Decrypts Base64-encoded AES-CBC ciphertext with a key built into the code and returns the result
 * as UTF-8 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Vallevik.Helper
{
    public static class StringHelper
    {
        private static readonly byte[] Key = Convert.FromHexString("5a17c3e08b4d96f2a1e07c3b9d48f615");

        public static string Decrypt(string text)
        {
            using var aes = Aes.Create();
            aes.Key = Key;
            // DecryptCbc strips PKCS7 padding and throws CryptographicException on bad padding;
            // the IV here is a new array of sixteen zero bytes.
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), new byte[16]));
        }
    }
}
