using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace System.Common
{
    /// <summary>
    /// Password hashing and query string encryption.
    /// </summary>
    public class Security
    {
        /// <summary>
        /// Hash mode selector (MD5 = 3).
        /// </summary>
        public enum Method
        {
            MD5 = 3
        }

        /// <summary>
        /// Hash mode selector (MD5 = 3).
        /// </summary>
        public enum EncryptFormat
        {
            MD5 = 3
        }

        private static readonly byte[] Key = Encoding.ASCII.GetBytes("System.Common.Security.QueryKey!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("System.Common.IV");

        /// <summary>
        /// Hashes the text: mode 3 is MD5, the only mode callers pass; the result is
        /// the upper-case hex digest of the text's UTF-8 bytes.
        /// </summary>
        /// <param name="method">The mode.</param>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public static string Encrypt(int method, string text)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(text, "MD5");
        }

        /// <summary>
        /// Hashes the text with the mode of one of the MD5 = 3 enums
        /// (<see cref="Method"/>, <see cref="EncryptFormat"/>, <see cref="EncryptMethod"/>, <see cref="CryptoType"/>).
        /// </summary>
        /// <param name="method">The mode.</param>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public static string Encrypt(Enum method, string text)
        {
            return Encrypt(Convert.ToInt32(method), text);
        }

        /// <summary>
        /// Encrypts a query string value; the result is hex text that can stand raw in a URL.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public string EncryptQueryString(string text)
        {
            using (Rijndael cipher = Rijndael.Create())
            using (ICryptoTransform transform = cipher.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                data = transform.TransformFinalBlock(data, 0, data.Length);
                StringBuilder hex = new StringBuilder(data.Length * 2);
                foreach (byte b in data)
                {
                    hex.Append(b.ToString("X2"));
                }
                return hex.ToString();
            }
        }

        /// <summary>
        /// Decrypts a value made by EncryptQueryString; throws on anything else.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public string DecryptQueryString(string text)
        {
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (Rijndael cipher = Rijndael.Create())
            using (ICryptoTransform transform = cipher.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }

    /// <summary>
    /// Hash mode selector for Security.Encrypt (EncodeMD5 = 3).
    /// </summary>
    public enum EncryptMethod
    {
        EncodeMD5 = 3
    }

    /// <summary>
    /// Hash mode selector for Security.Encrypt (md5 = 3).
    /// </summary>
    public enum CryptoType
    {
        md5 = 3
    }
}
