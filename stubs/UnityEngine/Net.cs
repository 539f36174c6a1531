// Part of the stand-in for the Unity engine: WWW and WWWForm, the web requests of the project's
// scripts (src/*.cs). Written from what those scripts call, not from Unity's source; only those
// members are here.
//
// - Every request is real HTTP through one HttpClient whose proxy is the `http_proxy` setting
//   (default http://127.0.0.1:8077), so the addresses in Config are answered by the server
//   stand-in on this machine. A proxy that is not on this machine (loopback) is refused and the
//   default is used instead: no request leaves the machine.
// - The request is made in the constructor and waited for (10 s at most), so `isDone` is true
//   right after `new WWW(...)` and a coroutine that yields the WWW goes on in the next frame:
//   the frames stay the same from run to run.
// - `error` is null on success; otherwise "404 Not Found" (status code and reason) for an answer
//   outside 2xx, "Cannot connect to destination host (...)" when no connection could be made,
//   "Request timeout" after 10 s.
// - `LoadFromCacheOrDownload(url, version)` keeps a copy of the bundle in
//   <persistentDataPath>/wwwcache/<hash of url>_<version> and reads that copy next time without
//   a request. Data that is not a bundle (see AssetBundle in Assets.cs) is an error and is not kept.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>The fields of a form POST, sent as application/x-www-form-urlencoded.</summary>
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }
    }

    /// <summary>One web request: GET, or POST when made with a form. Done when constructed.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private const string DefaultProxy = "http://127.0.0.1:8077";
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(10);
        private static readonly object clientLock = new object();
        private static HttpClient client;
        private static string clientProxy;

        private readonly string address;
        private byte[] data;
        private string errorText;
        private Texture2D tex;
        private AssetBundle bundle;
        private bool bundleRead;

        /// <summary>GET the url.</summary>
        public WWW(string url)
        {
            address = url;
            Fetch(null);
        }

        /// <summary>POST the form's fields to the url (a null form makes a GET).</summary>
        public WWW(string url, WWWForm form)
        {
            address = url;
            Fetch(form);
        }

        private WWW(string url, byte[] cached)
        {
            address = url;
            data = cached;
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        /// <summary>Always true: the request was made and waited for in the constructor.</summary>
        public bool isDone
        {
            get { return true; }
        }

        /// <summary>Null on success, otherwise what went wrong.</summary>
        public string error
        {
            get { return errorText; }
        }

        /// <summary>The body of the answer (empty when there was none).</summary>
        public byte[] bytes
        {
            get { return data ?? new byte[0]; }
        }

        /// <summary>The body as UTF-8 text, without a byte order mark.</summary>
        public string text
        {
            get
            {
                byte[] b = bytes;
                int start = (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) ? 3 : 0;
                return Encoding.UTF8.GetString(b, start, b.Length - start);
            }
        }

        /// <summary>A texture of the size written in the body's image header (PNG, JPEG, GIF).</summary>
        public Texture2D texture
        {
            get
            {
                if (tex == null)
                {
                    tex = Texture2D.FromImageBytes(bytes, NameFromUrl(address));
                }
                return tex;
            }
        }

        /// <summary>The bundle the body describes (a prefab), or null, logged, when it is not one.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!bundleRead)
                {
                    bundleRead = true;
                    string why;
                    bundle = AssetBundle.FromBytes(bytes, NameFromUrl(address), out why);
                    if (bundle == null)
                    {
                        Debug.LogError("The AssetBundle '" + address + "' can't be loaded: " + why);
                    }
                }
                return bundle;
            }
        }

        /// <summary>Lets go of the downloaded data.</summary>
        public void Dispose()
        {
            data = null;
            tex = null;
            bundle = null;
            bundleRead = false;
        }

        /// <summary>
        /// The bundle at url: read from the copy kept under persistentDataPath for this url and
        /// version when there is one, otherwise downloaded and kept.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            string file = CacheFile(url, version);
            if (file != null && File.Exists(file))
            {
                WWW cached = new WWW(url, File.ReadAllBytes(file));
                string why;
                cached.bundle = AssetBundle.FromBytes(cached.data, NameFromUrl(url), out why);
                cached.bundleRead = true;
                if (cached.bundle != null)
                {
                    return cached;
                }
                File.Delete(file);
            }

            WWW www = new WWW(url);
            if (www.errorText == null)
            {
                string why;
                www.bundle = AssetBundle.FromBytes(www.bytes, NameFromUrl(url), out why);
                www.bundleRead = true;
                if (www.bundle == null)
                {
                    www.errorText = "The AssetBundle '" + url + "' can't be loaded: " + why;
                    Debug.LogError(www.errorText);
                }
                else if (file != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    string part = file + ".part";
                    File.WriteAllBytes(part, www.bytes);
                    File.Move(part, file, true);
                }
            }
            return www;
        }

        private void Fetch(WWWForm form)
        {
            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                errorText = "Malformed URL: " + address;
                data = new byte[0];
                return;
            }

            HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, uri);
            if (form != null)
            {
                request.Content = new FormUrlEncodedContent(form.fields);
            }

            try
            {
                using (HttpResponseMessage response = Client().Send(request))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        response.Content.ReadAsStream().CopyTo(ms);
                        data = ms.ToArray();
                    }
                    int code = (int)response.StatusCode;
                    if (code < 200 || code > 299)
                    {
                        errorText = code + " " + (response.ReasonPhrase ?? response.StatusCode.ToString());
                    }
                }
            }
            catch (OperationCanceledException)
            {
                errorText = "Request timeout";
            }
            catch (HttpRequestException e)
            {
                errorText = "Cannot connect to destination host (" + e.Message + ")";
            }
            catch (IOException e)
            {
                errorText = "Failed to receive data (" + e.Message + ")";
            }
            finally
            {
                request.Dispose();
            }
            if (data == null)
            {
                data = new byte[0];
            }
        }

        /// <summary>The client for the current http_proxy setting (made again when it changes).</summary>
        private static HttpClient Client()
        {
            string proxy = ProxyAddress();
            lock (clientLock)
            {
                if (client == null || clientProxy != proxy)
                {
                    SocketsHttpHandler handler = new SocketsHttpHandler();
                    handler.Proxy = new LocalProxy(new Uri(proxy));
                    handler.UseProxy = true;
                    handler.ConnectTimeout = RequestTimeout;
                    handler.AutomaticDecompression = DecompressionMethods.All;
                    HttpClient made = new HttpClient(handler);
                    made.Timeout = RequestTimeout;
                    if (client != null)
                    {
                        client.Dispose();
                    }
                    client = made;
                    clientProxy = proxy;
                }
                return client;
            }
        }

        /// <summary>http_proxy when it names a proxy on this machine, otherwise the default.</summary>
        private static string ProxyAddress()
        {
            string setting = Environment.GetEnvironmentVariable("http_proxy");
            if (string.IsNullOrEmpty(setting))
            {
                return DefaultProxy;
            }
            string s = setting.Contains("://") ? setting : "http://" + setting;
            Uri uri;
            if (Uri.TryCreate(s, UriKind.Absolute, out uri) && uri.Scheme == "http" && IsLoopback(uri.Host))
            {
                return uri.GetLeftPart(UriPartial.Authority);
            }
            if (!warned.Contains(setting))
            {
                warned.Add(setting);
                Debug.Log("WWW: http_proxy '" + setting + "' is not a proxy on this machine; using " + DefaultProxy);
            }
            return DefaultProxy;
        }

        private static readonly HashSet<string> warned = new HashSet<string>();

        private static bool IsLoopback(string host)
        {
            if (host == "localhost")
            {
                return true;
            }
            IPAddress ip;
            return IPAddress.TryParse(host.Trim('[', ']'), out ip) && IPAddress.IsLoopback(ip);
        }

        private static string CacheFile(string url, int version)
        {
            string root = Application.persistentDataPath;
            if (string.IsNullOrEmpty(root))
            {
                return null;
            }
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(url ?? ""));
            string name = Convert.ToHexString(hash, 0, 16).ToLowerInvariant() + "_" + version;
            return Path.Combine(root, "wwwcache", name);
        }

        /// <summary>The file name in the url without its extension: "http://h/a/b.png?x=1" gives "b".</summary>
        internal static string NameFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            string path = url;
            int q = path.IndexOfAny(new char[] { '?', '#' });
            if (q >= 0)
            {
                path = path.Substring(0, q);
            }
            string file = path.Substring(path.LastIndexOf('/') + 1);
            int dot = file.LastIndexOf('.');
            return dot > 0 ? file.Substring(0, dot) : file;
        }

        /// <summary>A proxy that every address goes through (none is bypassed, not even loopback).</summary>
        private sealed class LocalProxy : IWebProxy
        {
            private readonly Uri proxy;

            public LocalProxy(Uri proxy)
            {
                this.proxy = proxy;
            }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return proxy;
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
        }
    }
}
