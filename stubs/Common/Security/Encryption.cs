// Stand-in for the maker's Renlaza.Common.Security.Encryption: AES over text, as URL-safe Base64, with
// a key made from the "EncryptionKey" setting of the FrameWork application.
namespace Renlaza.Common.Security
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Entities;

    public static partial class Encryption
    {
        public static string Encrypt(string text)
        {
            using (var aes = Create())
            using (var output = new MemoryStream())
            {
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    crypto.Write(bytes, 0, bytes.Length);
                }

                return Convert.ToBase64String(output.ToArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        public static string Decrypt(string text)
        {
            var raw = Convert.FromBase64String(Pad(text.Replace('-', '+').Replace('_', '/')));
            using (var aes = Create())
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(raw, iv, iv.Length);
                aes.IV = iv;
                using (var crypto = new CryptoStream(new MemoryStream(raw, iv.Length, raw.Length - iv.Length), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static string Pad(string base64) => base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');

        private static Aes Create()
        {
            var key = Factory.Resolve<Renlaza.ASMS.Interfaces.ISetting>().GetValue<string>("EncryptionKey", ApplicationCode.FrameWork) ?? string.Empty;
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }

            return aes;
        }
    }
}
