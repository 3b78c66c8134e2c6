// Stand-in for the maker's Partner.Common library, which can't be had: AES encryption of text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Partner.Common
{
    public class AESHelper
    {
        /// <summary>
        /// AES-256 of text's UTF-8 bytes under the SHA-256 of key, as Base64. The IV is fixed, so
        /// the same text gives the same cipher text.
        /// </summary>
        public static string Encode(string text, string key)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = new byte[16];
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
