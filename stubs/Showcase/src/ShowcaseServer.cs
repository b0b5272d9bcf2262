// The web shop API stand-in: the loopback HTTP server (signature check, request decoding, answers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Rec = System.Collections.Generic.Dictionary<string, object>;

namespace ShowcaseStub
{
    /// <summary>
    /// Serves http://127.0.0.1:&lt;port&gt;/&lt;script file&gt;/&lt;area&gt; as FENVINEX.ExternalData's WebRequests calls it:
    /// sig = md5("|ts=&lt;ts&gt;|key=&lt;key&gt;|") and ts in the query, GET parameters in the query,
    /// POST/PUT/DELETE as data=&lt;JSON&gt;, files as a multipart upload.
    /// </summary>
    public sealed class ShowcaseServer : IDisposable
    {
        #region Private variables

        private readonly Store _store;
        private readonly string _key;
        private readonly string _scriptFile;
        private HttpListener _listener;
        private Thread _thread;

        #endregion

        #region Properties

        public int Port { get; private set; }

        /// <summary>
        /// The value for the project's site host setting.
        /// </summary>
        public string Host
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public string ScriptFile
        {
            get { return _scriptFile; }
        }

        #endregion

        #region Constructors and destructor

        /// <param name="key">The project's site API key.</param>
        /// <param name="dataFile">Where the shop's data is kept; null keeps it in memory only.</param>
        /// <param name="scriptFile">The project's site script file setting.</param>
        public ShowcaseServer(string key, string dataFile, string scriptFile = "api.php")
        {
            _key = key ?? string.Empty;
            _scriptFile = (scriptFile ?? string.Empty).Trim('/');
            _store = new Store(dataFile);
        }

        public void Dispose()
        {
            Stop();
        }

        #endregion

        #region Members

        /// <param name="port">0 takes a free port.</param>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            Port = port;
            _thread = new Thread(Listen) { IsBackground = true, Name = "ShowcaseServer" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener == null)
                return;
            _listener.Close();
            _listener = null;
            _thread.Join(5000);
        }

        private void Listen()
        {
            HttpListener listener = _listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Serve(context);
                    context.Response.Close();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string raw = request.RawUrl;
            int q = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q)).Trim('/');
            Rec query = new Rec();
            foreach (string pair in (q < 0 ? string.Empty : raw.Substring(q + 1)).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int e = pair.IndexOf('=');
                query[Uri.UnescapeDataString(e < 0 ? pair : pair.Substring(0, e))] = e < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(e + 1));
            }

            byte[] body;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }

            object answer;
            try
            {
                string ts = Store.Str(query, "ts"), sig = Store.Str(query, "sig");
                query.Remove("ts");
                query.Remove("sig");
                long unixTime;
                if (sig == null || !long.TryParse(ts, out unixTime) || !string.Equals(sig, Md5("|ts=" + ts + "|key=" + _key + "|"), StringComparison.OrdinalIgnoreCase))
                    throw new ShopException("wrong signature");
                if (Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - unixTime) > 3600)
                    throw new ShopException("request timestamp is out of date");
                if (!(path + "/").StartsWith(_scriptFile + "/", StringComparison.OrdinalIgnoreCase))
                    throw new ShopException("unknown script: " + path);
                string area = path.Substring(_scriptFile.Length).Trim('/');

                Rec data = new Rec();
                byte[] file = null;
                string fileName = null;
                string type = request.ContentType ?? string.Empty;
                if (type.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
                {
                    // One part: headers naming the file, a blank line, the bytes, the closing boundary.
                    string text = Encoding.GetEncoding(28591).GetString(body);
                    string boundary = "\r\n--" + type.Substring(type.IndexOf("boundary=", StringComparison.Ordinal) + 9).Trim('"');
                    int start = text.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4;
                    int end = text.IndexOf(boundary, start, StringComparison.Ordinal);
                    int n = text.IndexOf("filename=\"", StringComparison.Ordinal) + 10;
                    fileName = n < 10 ? null : text.Substring(n, text.IndexOf('"', n) - n);
                    file = body.Skip(start).Take((end < 0 ? body.Length : end) - start).ToArray();
                }
                else
                {
                    string text = Encoding.UTF8.GetString(body);
                    if (text.StartsWith("data=", StringComparison.Ordinal))
                        data = Json.Read(Uri.UnescapeDataString(text.Substring(5))) as Rec ?? new Rec();
                }

                lock (_store)
                {
                    answer = _store.Handle(request.HttpMethod, area, query, data, file, fileName);
                    _store.Save();
                }
            }
            catch (ShopException e)
            {
                answer = new Raw { Bytes = Encoding.UTF8.GetBytes(Json.Write(new List<object> { new Rec { { "status", "error" }, { "message", e.Message } } }, false)) };
            }

            Raw rawAnswer = answer as Raw ?? new Raw { Bytes = Encoding.UTF8.GetBytes(Json.Write(answer, true)) };
            context.Response.ContentType = rawAnswer.Type ?? "application/json; charset=utf-8";
            context.Response.ContentLength64 = rawAnswer.Bytes.Length;
            context.Response.OutputStream.Write(rawAnswer.Bytes, 0, rawAnswer.Bytes.Length);
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        #endregion
    }
}
