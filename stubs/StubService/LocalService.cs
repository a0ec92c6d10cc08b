// Stand-in for the online services that the designer calls and that are not rebuilt here:
//  - the account service behind Public.urlRegister (POST /register, fun=smsValidate or newestRegister),
//  - the cloud icon service behind OptionNavigationItem.InterfaceAddress (POST /icons, GET /icons/<id>.png),
//  - the upload token service of Tools.UploadToQiniuCloud (POST /getToken) and the Qiniu upload host
//    that stubs/Qiniu.cs posts to (POST /), which takes only the tokens it has handed out and stores
//    each accepted file under its key in the store folder.
// A small HTTP service on 127.0.0.1 that keeps everything else in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace StubService
{
    public class LocalService : IDisposable
    {
        // Icons of each category id: id and name of every icon.
        private static readonly Dictionary<string, string[][]> icons = new Dictionary<string, string[][]>
        {
            { "11", new[] { new[] { "1101", "arrow" }, new[] { "1102", "star" }, new[] { "1103", "phone" } } },
            { "12", new[] { new[] { "1201", "box" }, new[] { "1202", "truck" } } },
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string appKey;
        private readonly HashSet<string> phones = new HashSet<string>();
        private readonly HashSet<string> tokens = new HashSet<string>();
        private Thread thread;

        public string BaseAddress { get; private set; }
        public string StoreFolder { get; private set; }
        /// <summary>The form of the last request to /register.</summary>
        public NameValueCollection LastRegisterForm { get; private set; }

        /// <summary>appKey must be the one the designer signs with (LABELDESIGNER_APP_KEY).</summary>
        public LocalService(int port, string appKey, string storeFolder)
        {
            this.appKey = appKey ?? "";
            StoreFolder = storeFolder;
            BaseAddress = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseAddress);
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch { return; }
                    try { Handle(context); }
                    catch (Exception ex) { Console.WriteLine(ex); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath);
            if (request.HttpMethod == "POST" && path == "/register")
                Reply(context, "application/json", Encoding.UTF8.GetBytes(Register(ReadForm(request))));
            else if (request.HttpMethod == "POST" && path == "/icons")
                Reply(context, "application/json", Encoding.UTF8.GetBytes(IconList(ReadForm(request)["id"])));
            else if (request.HttpMethod == "GET" && path.StartsWith("/icons/") && path.EndsWith(".png"))
                Reply(context, "image/png", IconImage(path.Substring(7, path.Length - 11)));
            else if (request.HttpMethod == "POST" && path == "/getToken")
                Reply(context, "application/json", Encoding.UTF8.GetBytes(Token(ReadForm(request)["bucket"])));
            else if (request.HttpMethod == "POST" && path == "")
            {
                string answer = Upload(request);
                context.Response.StatusCode = answer == null ? 401 : 200;
                Reply(context, "application/json", Encoding.UTF8.GetBytes(answer ?? "{\"error\":\"bad token\"}"));
            }
            else
            {
                context.Response.KeepAlive = false;
                context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        private static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
        }

        private static void Reply(HttpListenerContext context, string type, byte[] body)
        {
            // Every answer closes its connection, so no client keeps an idle one to a closed service.
            context.Response.KeepAlive = false;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Answer(bool success, string reason)
        {
            return "{\"Success\":\"" + (success ? "True" : "False") + "\",\"Reason\":\"" + reason + "\"}";
        }

        /// <summary>
        /// Checks the signature (SHA-256 of the fields sorted by name as key=value joined with
        /// '&amp;', with appKey in place of signature), then answers the SMS request or registers
        /// the phone number once.
        /// </summary>
        private string Register(NameValueCollection form)
        {
            LastRegisterForm = form;
            SortedDictionary<string, string> fields = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string key in form.AllKeys)
                if (key != "signature") fields[key] = form[key];
            fields["appKey"] = appKey;
            string content = string.Join("&", fields.Select(f => f.Key + "=" + f.Value));
            string signature;
            using (SHA256 sha = SHA256.Create())
                signature = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(content)).Select(b => b.ToString("x2")));
            if (form["signature"] != signature)
                return Answer(false, "签名错误");
            if (form["fun"] == "smsValidate")
                return Answer(true, "");
            if (form["fun"] != "newestRegister")
                return Answer(false, "未知请求");
            lock (phones)
            {
                if (!phones.Add(form["phone"]))
                    return Answer(false, "该手机号已注册");
            }
            return Answer(true, "");
        }

        private string IconList(string id)
        {
            string[][] list;
            if (id == null || !icons.TryGetValue(id, out list))
                list = new string[0][];
            string data = string.Join(",", list.Select(i =>
                "{\"id\":" + i[0] + ",\"name\":\"" + i[1] + "\",\"url\":\"" + BaseAddress + "icons/" + i[0] + ".png\"}"));
            return "{\"code\":200,\"message\":\"ok\",\"data\":[" + data + "]}";
        }

        /// <summary>A plain 64x64 square, its grey tone taken from the id.</summary>
        private static byte[] IconImage(string id)
        {
            int tone;
            int.TryParse(id, out tone);
            using (Bitmap bitmap = new Bitmap(64, 64, PixelFormat.Format32bppArgb))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.FromArgb(255, 60 + tone % 7 * 25, 60 + tone % 7 * 25, 60 + tone % 7 * 25));
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>Hands out a new upload token for the bucket.</summary>
        private string Token(string bucket)
        {
            string token = bucket + ":" + Guid.NewGuid().ToString("N");
            lock (tokens)
                tokens.Add(token);
            return "{\"code\":200,\"message\":\"ok\",\"data\":{\"url\":\"" + BaseAddress + "\",\"data\":\"" + token + "\"}}";
        }

        /// <summary>
        /// Qiniu form upload: stores the file part under the key of the multipart form in StoreFolder
        /// and answers with the key and a hash of the body, or null when the token is not one that
        /// Token handed out.
        /// </summary>
        private string Upload(HttpListenerRequest request)
        {
            byte[] body;
            using (MemoryStream stream = new MemoryStream())
            {
                request.InputStream.CopyTo(stream);
                body = stream.ToArray();
            }
            string text = Encoding.UTF8.GetString(body);
            Func<string, string> field = name =>
            {
                string marker = "name=\"" + name + "\"\r\n\r\n";
                int start = text.IndexOf(marker);
                return start < 0 ? "" : text.Substring(start + marker.Length, text.IndexOf("\r\n", start + marker.Length) - start - marker.Length);
            };
            string key = field("key");
            lock (tokens)
            {
                if (!tokens.Contains(field("token")))
                    return null;
            }
            // Latin-1 maps each byte to one char, so the positions found are byte offsets.
            string bytes = Encoding.GetEncoding(28591).GetString(body);
            int begin = bytes.IndexOf("\r\n\r\n", bytes.IndexOf("name=\"file\"")) + 4;
            string path = Path.Combine(StoreFolder, key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new MemoryStream(body, begin, bytes.LastIndexOf("\r\n--") - begin).ToArray());
            string hash;
            using (SHA1 sha = SHA1.Create())
                hash = string.Concat(sha.ComputeHash(body).Select(b => b.ToString("x2")));
            return "{\"hash\":\"" + hash + "\",\"key\":\"" + key + "\"}";
        }
    }
}
