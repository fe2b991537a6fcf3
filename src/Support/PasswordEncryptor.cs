using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Support
{
    /// <summary>
    /// Encrypts a string under a key string (AES, key and IV derived from the key string) to
    /// Base64 text, and back.
    /// </summary>
    internal static class PasswordEncryptor
    {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes(StringResources.GetString(10378));

        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                // Padding rounds up to 16-byte blocks: 5 bytes of text become 16 bytes, then 24
                // Base64 characters.
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string key)
        {
            // The same key string and salt always derive the same bytes, so Decrypt rebuilds the
            // key and IV Encrypt used. The first 32 bytes go to the key and the next 16 to the IV;
            // swapping them breaks existing ciphertext.
            Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, salt, 1000);
            Aes aes = Aes.Create();
            aes.Key = derived.GetBytes(32);
            aes.IV = derived.GetBytes(16);
            return aes;
        }
    }
}
