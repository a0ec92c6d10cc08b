// Stand-in for the Qiniu cloud storage SDK (namespaces Qiniu.Http, Qiniu.Storage, Qiniu.Util), which no
// registry serves. Only the members that Tools.UploadToQiniuCloud calls. FormUploader posts the data as a
// multipart form (key, token, file) to the upload address of Config, which the environment variable
// QINIU_UPLOAD_HOST sets (default: a service on this machine).
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Qiniu.Util
{
    public class PutPolicy
    {
        public string Scope { get; set; }
        public int Deadline { get; set; }

        public void SetExpires(int seconds)
        {
            Deadline = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds + seconds;
        }

        public string ToJsonString()
        {
            return "{\"scope\":\"" + Scope + "\",\"deadline\":" + Deadline + "}";
        }
    }
}

namespace Qiniu.Http
{
    public class HttpResult
    {
        public int Code { get; set; }
        public string Text { get; set; }
    }
}

namespace Qiniu.Storage
{
    using Qiniu.Http;

    public class Config
    {
        public string UploadHost = Environment.GetEnvironmentVariable("QINIU_UPLOAD_HOST") ?? "http://127.0.0.1:8790";
    }

    public class FormUploader
    {
        private readonly Config config;

        public FormUploader(Config config)
        {
            this.config = config;
        }

        /// <summary>
        /// The extra argument is ignored here, whereas the Qiniu SDK takes upload options such as
        /// the MIME type and custom parameters from it.
        /// </summary>
        public HttpResult UploadData(byte[] data, string key, string token, object extra)
        {
            string boundary = "----" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"key\"\r\n\r\n" + key + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"token\"\r\n\r\n" + token + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + key + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(data, 0, data.Length);
            write("\r\n--" + boundary + "--\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(config.UploadHost);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] bytes = body.ToArray();
            request.ContentLength = bytes.Length;
            try
            {
                using (Stream s = request.GetRequestStream())
                    s.Write(bytes, 0, bytes.Length);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return new HttpResult { Code = (int)response.StatusCode, Text = reader.ReadToEnd() };
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response == null)
                    return new HttpResult { Code = -1, Text = e.Message };
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return new HttpResult { Code = (int)response.StatusCode, Text = reader.ReadToEnd() };
            }
        }
    }
}
