using System;
using System.IO;
using System.Security.Cryptography;

namespace WeChat.Code
{
    public static class FileHelper
    {
        public static string GetMD5Hash(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }

        /// <summary>
        /// 文件按bufferSize分块的块数
        /// </summary>
        public static int GetBlockCount(string path, int bufferSize)
        {
            long length = new FileInfo(path).Length;
            return (int)((length + bufferSize - 1) / bufferSize);
        }

        /// <summary>
        /// 第index块 (从0起)
        /// </summary>
        public static byte[] ReadBlock(string path, int bufferSize, int index)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                stream.Seek((long)bufferSize * index, SeekOrigin.Begin);
                byte[] buffer = new byte[bufferSize];
                int read = stream.Read(buffer, 0, bufferSize);
                if (read < bufferSize)
                {
                    Array.Resize(ref buffer, read);
                }
                return buffer;
            }
        }
    }
}
