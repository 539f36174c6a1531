// Stand-in for the game's web servers and the IP-lookup service. The app sends every request
// through an HTTP proxy, which is this server, so each request is answered by its host:
//   class-b.example  content (fallback http://203.0.113.12/vr/): book.txt, xml.txt,
//                    gengxinandroid/acurrver.txt and gotopath.txt, the books' folders
//   class-a.example  statistics, sign-up, privacy page, jiankong.txt (fallback http://203.0.113.12/tongji/)
//   app-a.example    the survey form (form/number.php: "no" once the phone has opened the survey; its
//                    images, form/appdiaocha<n>/index.php), the ad page
//   api.ip138.com    the IP lookup (/query/): the caller's address with a province and city
// Files are served from www/<host>/<path>. A request for a .php page, and every IP lookup, is
// logged with the fields it carries (query string and posted form) to SERVER_LOG (default
// server.log), the console and GameServer.Log; sign-up, profile and statistics are answered
// here, other .php pages are served from their file. Anything else is 404.
//
// A book's folder on the content host, www/class-b.example/<book>/:
//   <book>.xml, <book>.dat  its Vuforia target data set (one ImageTarget per page); .dat a placeholder
//   <book>.txt              its word list: the words of a "pintu" book, '_'-separated ("cat_dog"); the
//                           pairs of running "dong" pages of a "hudong" book, ','-separated ("A+B,C+D"); empty otherwise
//   <page>.assetbundle      the page's model; sx_<n>_/sj_<n>_ pages: <page>1 … <page>n; week_<x>: <x>0 … <x>6
//                           (day of week, 0 = Sunday); mp4_ pages: the ar-/zi-/zi3d-/gif-<name> entries of their list
//   <page>.gif              a gif page's picture (then <page>.assetbundle); <name>.gif for gif-<name>
//   <part>.mp4              a video part (typed mp4 codes "a-b", mp4_ list entries "m-a")
//   <list>.txt              the list of an mp4_txt_<list> page ('_'-separated, the first entry unused)
// xml.txt has <table book="<book>" timever="<n>" mp4="no" kind="ar|pintu|hudong"/> per book (kind: the
// book's kind, for Config.ispintu/ishudong); book.txt has <table book="<code>" msg="<book | mp4 parts
// a-b | address>" type="book|mp4|html"/> per typed product code.
// Sample books: shanghaixianjianbook0001 (ar): apple, tuoji_car, tuoji2019_plane, music_erge,
// index_map, game_fruit, tongyi_one/two/three (lesson: AR models rjyl yqd ai ei ui ld, videos ld and
// the practice pages' liu … chengyu), mp4_m-intro_ar-bear, mp4_txt_list, sx_2_ball, sj_2_fish,
// week_day, gif_dance, zi_ren (a character slot: look and write), and one page a model kind: clock
// (Playsoundd), duck (Playsoundone), pig (Playsoundtwo), frog (Playsoundtwobbb), bee (animator
// behaviours), flower (zimodel), tree (ckmodelbak), boat (zimodelx), house (ckmodelx);
// shanghaixianjianbook0002 (pintu): letters c a t d o g, words cat_dog;
// shanghaixianjianbook0003 (hudong): tuzi_dong, xiaogou_dong, laohu_dong, xiaoji_dong, mama_qian_fu,
// baobao_qian_zi, shu_ti_fu, ye_ti_zi, pairs tuzi_dong+xiaogou_dong,laohu_dong+xiaoji_dong.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;

public static class GameServer
{
    /// <summary>The folder served, www/ beside the program.</summary>
    public static string Root = Path.Combine(AppContext.BaseDirectory, "www");
    /// <summary>The address the last started server listens on, e.g. http://127.0.0.1:8077.</summary>
    public static string Address;
    /// <summary>Every logged request, oldest first (lock it to read while the server runs).</summary>
    public static readonly List<string> Log = new List<string>();
    /// <summary>Hosts that answer 503 while listed: a server that is down, for the app's failover.</summary>
    public static readonly HashSet<string> Down = new HashSet<string>();

    static readonly Dictionary<string, string> codes = new Dictionary<string, string>();
    static readonly (string Prefix, string Province, string City)[] places =
    {
        ("127.", "上海", "上海"), ("192.168.", "广东", "深圳"), ("10.", "浙江", "杭州"), ("", "北京", "北京"),
    };

    public static void Main(string[] args)
    {
        WebApplication app = Start(new ConfigurationBuilder().AddCommandLine(args).Build()["urls"] ?? "http://127.0.0.1:8077");
        Console.WriteLine("game server stand-in on " + Address);
        app.WaitForShutdown();
    }

    /// <summary>Starts the server on url (port 0: any free port) without blocking; see Address.</summary>
    public static WebApplication Start(string url)
    {
        WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        WebApplication app = builder.Build();
        app.Urls.Add(url);
        app.Run(Answer);
        app.StartAsync().GetAwaiter().GetResult();
        Address = app.Urls.First();
        return app;
    }

    static async Task Answer(HttpContext ctx)
    {
        HttpRequest req = ctx.Request;
        string host = req.Host.Host, path = req.Path.Value ?? "/";
        if (Down.Contains(host)) { ctx.Response.StatusCode = 503; return; }
        if (host == "203.0.113.12" && path.StartsWith("/vr/")) { host = "class-b.example"; path = path.Substring(3); }
        else if (host == "203.0.113.12" && path.StartsWith("/tongji/")) { host = "class-a.example"; path = path.Substring(7); }
        string dir = Path.Combine(Root, host), file = Path.GetFullPath(Path.Combine(dir, path.TrimStart('/')));
        if (!file.StartsWith(dir + Path.DirectorySeparatorChar) || !File.Exists(file)) file = null;

        string reply = null;
        if (path.EndsWith(".php") || host == "api.ip138.com")
        {
            var fields = new List<KeyValuePair<string, StringValues>>(req.Query);
            if (req.HasFormContentType) fields.AddRange(await req.ReadFormAsync());
            string Field(string key) => fields.FirstOrDefault(f => f.Key == key).Value.ToString();
            string note = null;
            if (host == "api.ip138.com" && path.StartsWith("/query"))
                reply = Lookup(Field("ip") != "" ? Field("ip") : Caller(ctx));
            else if (host == "class-a.example" && path == "/appx/indexxx.php")
            {
                // the text message with the sign-up code goes to the log
                string code = Random.Shared.Next(100000, 1000000).ToString();
                lock (codes) codes[Field("phone")] = code;
                note = "sms code " + code;
                reply = "ok";
            }
            else if (host == "class-a.example" && path == "/appx/apptijiao1.php")
            {
                // Appiphone splits the reply on 'o' and wants "k" after it: "ok" signs up, "no" refuses
                bool ok;
                lock (codes) ok = codes.TryGetValue(Field("phone"), out string code) && code == Field("acode");
                note = ok ? "accepted" : "refused";
                reply = ok ? "ok" : "no";
            }
            else if (host == "app-a.example" && path == "/form/number.php")
            {
                // the survey is offered once: a phone that has opened the survey page gets "<form>=no"
                lock (Log) if (Log.Exists(l => l.Contains("/form/appdiaocha") && l.Contains("haoma=" + Field("haoma") + "&"))) reply = "form1=no";
            }
            else if (host == "class-a.example" && (path == "/appx/apptijiao2.php" || path.StartsWith("/tongjiin")))
                reply = "ok"; // the profile and the statistics are kept in the log; callers ignore the reply
            Write(req.Host + req.Path + " " + string.Join("&", fields.Select(f => f.Key + "=" + f.Value)) + (note == null ? "" : " -> " + note));
        }

        if (reply != null)
        {
            ctx.Response.ContentType = host == "api.ip138.com" ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            await ctx.Response.WriteAsync(reply);
        }
        else if (file != null)
        {
            ctx.Response.ContentType = TypeOf(file);
            await ctx.Response.SendFileAsync(file);
        }
        else ctx.Response.StatusCode = 404;
    }

    // The reply layout of api.ip138.com/query/ that CamFoo.ffftongjidataRead splits on ',' and '"'.
    static string Lookup(string ip)
    {
        var place = places.First(p => ip.StartsWith(p.Prefix));
        return "{\"ret\":\"ok\",\"ip\":\"" + ip + "\",\"data\":[\"中国\",\"" + place.Province + "\",\"" + place.City + "\",\"\",\"\",\"\",\"\"]}";
    }

    static string Caller(HttpContext ctx)
    {
        var ip = ctx.Connection.RemoteIpAddress;
        return ip == null ? "127.0.0.1" : (ip.IsIPv4MappedToIPv6 ? ip.MapToIPv4() : ip).ToString();
    }

    static string TypeOf(string file)
    {
        switch (Path.GetExtension(file))
        {
            case ".txt": return "text/plain; charset=utf-8";
            case ".html": case ".php": return "text/html; charset=utf-8";
            case ".xml": return "text/xml; charset=utf-8";
            case ".png": return "image/png";
            case ".gif": return "image/gif";
            case ".mp4": return "video/mp4";
            default: return "application/octet-stream";
        }
    }

    static void Write(string line)
    {
        line = DateTime.Now.ToString("HH:mm:ss ") + line;
        lock (Log)
        {
            Log.Add(line);
            File.AppendAllText(Environment.GetEnvironmentVariable("SERVER_LOG") ?? "server.log", line + Environment.NewLine);
        }
        Console.WriteLine("[server] " + line);
    }
}
