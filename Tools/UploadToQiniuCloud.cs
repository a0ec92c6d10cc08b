/*
 * Uploads a local file to a Qiniu storage bucket and returns the hash and key from the storage
 * response. It first POSTs the bucket name to a token service, reads the JSON reply into Root and
 * uses data.data as the upload token for a FormUploader call keyed by filename. Any exception, a
 * null reply, a reply code other than 200 or a failed upload returns null; a failed upload also
 * shows the response text in a message box.
 */
using System.Text;
using System.IO;
using Qiniu.Http;
using Qiniu.Storage;
using Qiniu.Util;
using System.Security.Cryptography;
using System.Net;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace Tools
{
    public class UploadToQiniuCloud
    {
        /// <summary>
        /// Sent to the token service as the bucket parameter.
        /// </summary>
        private static readonly string bucket = "example-bucket";
        public static QiniuResult UploadData(string filename, string filepath, bool overwrite)
        {
            try
            {
                // The file name is used unchanged as the object key in the bucket.
                string key = filename;
                // Reads the whole file into memory; a missing or unreadable file throws, is caught
                // by the outer catch, and the method returns null.
                byte[] data = System.IO.File.ReadAllBytes(filepath);
                PutPolicy putPolicy = new PutPolicy();
                //scope ：为 bucket:key, 表示只能将 fileName 文件上传至 Bucket 中 key 为keys 的位置，且当空间存在同名文件时覆盖同名文件
                putPolicy.Scope = overwrite ? bucket + ":" + key : bucket;
                //表示上传凭证过期时间，单位为秒
                putPolicy.SetExpires(30);
                try
                {
                    //上传凭证 token
                    WebClient webClient = new WebClient();
                    System.Collections.Specialized.NameValueCollection parameters = new System.Collections.Specialized.NameValueCollection();
                    parameters["bucket"] = bucket;
                    // A fresh token is fetched for every upload. Only the bucket name is posted,
                    // so the service decides the token's scope. LABELDESIGNER_TOKEN_URL points it
                    // at another token service.
                    string tokenUrl = System.Environment.GetEnvironmentVariable("LABELDESIGNER_TOKEN_URL") ?? "https://upgrade.acme.example/portal/Newpublic/getToken";
                    byte[] responseData = webClient.UploadValues(tokenUrl, "POST", parameters);
                    string result = System.Text.Encoding.UTF8.GetString(responseData);
                    Root root = Newtonsoft.Json.JsonConvert.DeserializeObject<Root>(result);
                    // If code is 200 but data is null, reading data.data throws, the inner catch
                    // swallows it, and the method returns null.
                    if (root != null && root.code == 200)
                    {
                        string token = root.data.data;
                        Config conf = new Config();
                        FormUploader uploader = new FormUploader(conf);
                        HttpResult uploadResult = uploader.UploadData(data, key, token, null);
                        if (uploadResult.Code == 200)
                        {
                            // A 200 body is parsed as JSON into QiniuResult; fields it lacks stay
                            // null.
                            return Newtonsoft.Json.JsonConvert.DeserializeObject<QiniuResult>(uploadResult.Text);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(uploadResult.Text);
                        }
                    }
                }
                catch { }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Shape of the token service reply: code 200 marks success and data.data carries the token
        /// string.
        /// </summary>
        public class Root
        {
            public int code { get; set; }
            public string message { get; set; }
            public Data data { get; set; }
        }

        public class Data
        {
            public string url { get; set; }
            public string data { get; set; }
        }
        /// <summary>
        /// Property names are lowercase to match the JSON keys of the storage response.
        /// </summary>
        public class QiniuResult
        {
            public string hash { get; set; }
            public string key { get; set; }
        }
    }
}
