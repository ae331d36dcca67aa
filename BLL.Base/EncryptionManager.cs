using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace BLL.Base
{
    /// <summary>
    /// Encrypts texts such as codes put in links with AES, under a key made from the EncryptionKey
    /// setting.
    /// </summary>
    public static class EncryptionManager
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("BLL.Base.EncryptionManager");

        public static string Encrypt(string value)
        {
            using (var aes = CreateAes())
            using (var output = new MemoryStream())
            {
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(value);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decrypt(string value)
        {
            using (var aes = CreateAes())
            using (var input = new MemoryStream(Convert.FromBase64String(value)))
            using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (var reader = new StreamReader(crypto, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Whether the stored encrypted text is the encryption of the plain text.
        /// </summary>
        public static bool Verify(string encrypted, string plain)
        {
            return encrypted == Encrypt(plain);
        }

        /// <summary>
        /// The encrypted text, escaped to stand in a query string.
        /// </summary>
        public static string EncryptUrl(string value)
        {
            return HttpUtility.UrlEncode(Encrypt(value));
        }

        private static Aes CreateAes()
        {
            var key = new Rfc2898DeriveBytes(ConfigurationManager.AppSettings["EncryptionKey"] ?? string.Empty, Salt, 1000);
            var aes = Aes.Create();
            aes.Key = key.GetBytes(32);
            aes.IV = key.GetBytes(16);
            return aes;
        }
    }
}
