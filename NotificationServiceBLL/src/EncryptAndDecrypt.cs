using System;
using System.Security.Cryptography;
using System.Text;

namespace NotificationServiceBLL
{
    /// <summary>
    /// Two-way encryption of the stored passwords (users' and the template types' sender
    /// passwords): AES with a key derived from a fixed passphrase, Base64 text. Null or empty text
    /// is returned as it is.
    /// </summary>
    public static class EncryptAndDecrypt
    {
        private const string Passphrase = "NotificationService";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("NotificationServiceSalt");

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            using (var aes = CreateAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            using (var aes = CreateAes())
            using (var decryptor = aes.CreateDecryptor())
            {
                var bytes = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
            }
            return aes;
        }
    }
}
