using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WeChat.Code
{
    /// <summary>
    /// 加密解密: DES with the first eight bytes of the key as key and IV, Base64 text.
    /// </summary>
    public class EncryptHelper
    {
        public static string Encrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (DESCryptoServiceProvider des = CreateProvider(key))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string cipher, string key)
        {
            if (string.IsNullOrEmpty(cipher))
            {
                return string.Empty;
            }
            using (DESCryptoServiceProvider des = CreateProvider(key))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Convert.FromBase64String(cipher);
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static DESCryptoServiceProvider CreateProvider(string key)
        {
            byte[] keyBytes = new byte[8];
            byte[] source = Encoding.UTF8.GetBytes(key ?? string.Empty);
            Array.Copy(source, keyBytes, Math.Min(source.Length, keyBytes.Length));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = keyBytes;
            des.IV = keyBytes;
            return des;
        }
    }
}
