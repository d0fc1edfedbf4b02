using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace WeChat.Services
{
    /// <summary>
    /// 聊天服务的HTTP会话: 一个账号的Cookie, 以及GET/POST和多段表单上传
    /// </summary>
    public class HttpService
    {
        private readonly CookieContainer cookies = new CookieContainer();

        private readonly List<KeyValuePair<string, string>> postKeys = new List<KeyValuePair<string, string>>();

        private readonly List<Tuple<string, string, byte[]>> postFiles = new List<Tuple<string, string, byte[]>>();

        public string Referer = string.Empty;

        private const int ConnectionLimit = 64;

        public Cookie GetCookie(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return cookies.GetCookies(new Uri(URLContext.BaseUrl))[name];
        }

        public string Post(string url, string data)
        {
            return Post(url, data, false);
        }

        /// <summary>
        /// form: 表单数据, 否则为JSON
        /// </summary>
        public string Post(string url, string data, bool form)
        {
            return Send("POST", url, data, form ? "application/x-www-form-urlencoded" : "application/json;charset=UTF-8", 30000);
        }

        public string SendPostRequest1(string url, string data)
        {
            return Post(url, data, false);
        }

        public string SendPostRequest1(string url, string data, bool form)
        {
            return Post(url, data, form);
        }

        public string SendPost(string url, string data)
        {
            return Post(url, data, true);
        }

        public string SendGetRequest(string url)
        {
            return Send("GET", url, null, null, 30000);
        }

        public string SendGetRequest_TimeOut1(string url, int timeout)
        {
            return Send("GET", url, null, null, timeout);
        }

        public byte[] GetBytes(string url)
        {
            HttpWebRequest request = Create("GET", url, 30000);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        public bool DownLoadFile(string url, int contentlength, string path)
        {
            byte[] data = GetBytes(url);
            if (data == null || data.Length == 0 || (contentlength > 0 && data.Length != contentlength))
            {
                return false;
            }
            File.WriteAllBytes(path, data);
            return true;
        }

        public void AddPostKey(string key, string value)
        {
            postKeys.Add(new KeyValuePair<string, string>(key, value));
        }

        public bool AddPostFile(string key, string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            postFiles.Add(Tuple.Create(key, Path.GetFileName(path), File.ReadAllBytes(path)));
            return true;
        }

        public bool AddPostFileChunk(string key, string fileName, byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            postFiles.Add(Tuple.Create(key, fileName, data));
            return true;
        }

        /// <summary>
        /// 以multipart/form-data提交已加入的字段和文件, 提交后清空
        /// </summary>
        public string UploadMedia(string url)
        {
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            using (MemoryStream body = new MemoryStream())
            {
                foreach (KeyValuePair<string, string> key in postKeys)
                {
                    Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + key.Key + "\"\r\n\r\n" + key.Value + "\r\n");
                }
                foreach (Tuple<string, string, byte[]> file in postFiles)
                {
                    Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Item1 + "\"; filename=\"" + file.Item2 + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    body.Write(file.Item3, 0, file.Item3.Length);
                    Write(body, "\r\n");
                }
                Write(body, "--" + boundary + "--\r\n");
                postKeys.Clear();
                postFiles.Clear();
                HttpWebRequest request = Create("POST", url, 60000);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                byte[] bytes = body.ToArray();
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                return Read(request);
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private HttpWebRequest Create(string method, string url, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.CookieContainer = cookies;
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            // 每个账号的同步检查长连接与收发消息并行
            request.ServicePoint.ConnectionLimit = ConnectionLimit;
            if (!string.IsNullOrEmpty(Referer))
            {
                request.Referer = Referer;
            }
            return request;
        }

        private string Send(string method, string url, string data, string contentType, int timeout)
        {
            HttpWebRequest request = Create(method, url, timeout);
            if (data != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                request.ContentType = contentType;
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            return Read(request);
        }

        private static string Read(HttpWebRequest request)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
