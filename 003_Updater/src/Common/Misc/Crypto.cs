using System;
using System.Security.Cryptography;
using System.Text;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Encryption of the passwords stored in project files
    /// </summary>
    public static class Crypto
    {
        private static readonly byte[] s_key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("SelsaRen.Common.Misc.Crypto"));

        /// <summary>
        /// Encrypts text with AES under the product key; a random IV leads the result
        /// </summary>
        /// <param name="text">Text to encrypt</param>
        /// <returns>Base64 of the IV and the cipher text</returns>
        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = s_key;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    aes.IV.CopyTo(result, 0);
                    cipher.CopyTo(result, aes.IV.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }

        /// <summary>
        /// Decrypts what <see cref="Encrypt"/> gave
        /// </summary>
        /// <param name="text">Base64 of the IV and the cipher text</param>
        /// <returns>The text</returns>
        public static string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = s_key;
                byte[] iv = new byte[aes.IV.Length];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }
    }
}
