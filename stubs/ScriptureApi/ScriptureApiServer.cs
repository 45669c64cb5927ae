// Replacement for the scripture web API (version 4), which can't be had here; not its code. It
// computes each reply from the data folder beside it: languages.json, bibles.json, books.json and
// text/{fileset}/{book}.{chapter}.txt (a verse a line). The query parameters v and key are accepted
// and not checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ScriptureApi
{
    public sealed class ScriptureApiServer : IDisposable
    {
        public const int PageSize = 10;

        readonly JArray languages;
        readonly JArray bibles;
        readonly JObject books;
        readonly string textFolder;
        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public ScriptureApiServer(string dataFolder, int port)
        {
            languages = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "languages.json")));
            bibles = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "bibles.json")));
            books = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "books.json")));
            textFolder = Path.Combine(dataFolder, "text");
            Url = $"http://127.0.0.1:{port}";
            listener.Prefixes.Add(Url + "/");
        }

        public string Url { get; }

        /// <summary>The data folder beside the built server.</summary>
        public static string DefaultDataFolder => Path.Combine(AppContext.BaseDirectory, "data");

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Dispose() => listener.Close();

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                var (status, body) = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The status and JSON reply for a path and its query.</summary>
        public (int, JToken) Answer(string path, System.Collections.Specialized.NameValueCollection query)
        {
            var parts = path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            int page = int.TryParse(query["page"], out var p) && p > 0 ? p : 1;
            bool textOnly = query["set_type_code"] == "text_plain";
            if (parts.Length < 2 || parts[0] != "api") return NotFound("Unknown path");
            switch (parts.Skip(1).ToArray())
            {
                case var a when a.Length == 1 && a[0] == "languages":
                    return (200, LanguagePage(languages.Where(l => !textOnly || HasTextBible((string)l["iso"])), page));
                case var a when a.Length == 3 && a[0] == "languages" && a[1] == "search":
                    return (200, LanguagePage(languages.Where(l => Contains(l, "name", a[2]) || Contains(l, "autonym", a[2])), page));
                case var a when a.Length == 1 && a[0] == "bibles":
                    int limit = int.TryParse(query["limit"], out var n) && n > 0 ? n : 25;
                    return (200, BiblePage(query["language_code"], textOnly, page, limit));
                case var a when a.Length == 3 && a[0] == "bibles" && a[2] == "book":
                    return Books(a[1]);
                case var a when a.Length == 5 && a[0] == "bibles" && a[1] == "filesets":
                    return (200, Verses(a[2], a[3], a[4]));
                case var a when a.Length == 4 && a[0] == "bibles" && a[1] == "filesets" && a[3] == "copyright":
                    return Copyright(a[2]);
                default:
                    return NotFound("Unknown path");
            }
        }

        static bool Contains(JToken language, string field, string text) =>
            ((string)language[field] ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;

        static IEnumerable<JToken> Filesets(JToken bible) => bible["filesets"];
        IEnumerable<JToken> BiblesOf(string iso) => bibles.Where(b => (string)b["iso"] == iso);
        bool HasTextBible(string iso) => BiblesOf(iso).Any(IsTextBible);
        static bool IsTextBible(JToken bible) => Filesets(bible).Any(f => (string)f["type"] == "text_plain");

        JObject LanguagePage(IEnumerable<JToken> matching, int page)
        {
            var all = matching.ToList();
            var data = all.Skip((page - 1) * PageSize).Take(PageSize).Select(l => new JObject
            {
                ["id"] = l["id"], ["glotto_id"] = l["glotto_id"], ["iso"] = l["iso"], ["name"] = l["name"],
                ["autonym"] = l["autonym"], ["bibles"] = BiblesOf((string)l["iso"]).Count(),
                ["filesets"] = BiblesOf((string)l["iso"]).Sum(b => Filesets(b).Count()), ["rolv_code"] = 0,
            }).ToList();
            var pagination = new JObject
            {
                ["total"] = all.Count, ["count"] = data.Count, ["per_page"] = PageSize, ["current_page"] = page,
                ["total_pages"] = (all.Count + PageSize - 1) / PageSize,
            };
            return new JObject { ["data"] = new JArray(data), ["meta"] = new JObject { ["pagination"] = pagination } };
        }

        JObject BiblePage(string iso, bool textOnly, int page, int limit)
        {
            var all = BiblesOf(iso).Where(b => !textOnly || IsTextBible(b)).ToList();
            var language = languages.FirstOrDefault(l => (string)l["iso"] == iso);
            // This stub lists only dbp-prod filesets, each with four fields, so a Bible never
            // carries a dbp-vid list here. The real service also returns dbp-vid filesets for
            // Bibles that have video.
            var data = all.Skip((page - 1) * limit).Take(limit).Select(b => new JObject
            {
                ["abbr"] = b["abbr"], ["name"] = b["name"], ["vname"] = b["vname"], ["language"] = language?["name"],
                ["autonym"] = language?["autonym"], ["language_id"] = language?["id"], ["iso"] = iso, ["date"] = b["date"],
                ["filesets"] = new JObject
                {
                    ["dbp-prod"] = new JArray(Filesets(b).Select(f => new JObject
                    {
                        ["id"] = f["id"], ["type"] = f["type"], ["size"] = f["size"], ["volume"] = f["volume"],
                    })),
                },
            }).ToList();
            int lastPage = Math.Max(1, (all.Count + limit - 1) / limit);
            string PageUrl(int n) => n < 1 || n > lastPage ? null : $"{Url}/api/bibles?language_code={iso}&page={n}&limit={limit}";
            var pagination = new JObject
            {
                ["total"] = all.Count, ["per_page"] = limit, ["current_page"] = page, ["last_page"] = lastPage,
                ["next_page_url"] = PageUrl(page + 1), ["prev_page_url"] = PageUrl(page - 1),
                ["from"] = data.Count == 0 ? 0 : (page - 1) * limit + 1, ["to"] = (page - 1) * limit + data.Count,
            };
            return new JObject { ["data"] = new JArray(data), ["meta"] = new JObject { ["pagination"] = pagination } };
        }

        /// <summary>The Bible whose abbr, or one of whose fileset ids, is the id.</summary>
        JToken FindBible(string id) =>
            bibles.FirstOrDefault(b => (string)b["abbr"] == id || Filesets(b).Any(f => (string)f["id"] == id));

        (int, JToken) Books(string id)
        {
            var bible = FindBible(id);
            var bookIds = bible?["books"]?.Values<string>().ToList() ?? new List<string>();
            if (bookIds.Count == 0) return NotFound("No books found for the given Bible");
            var data = bookIds.Select(b => new JObject
            {
                ["book_id"] = b, ["name"] = books[b]["name"], ["name_short"] = books[b]["name_short"],
                ["chapters"] = new JArray(Enumerable.Range(1, (int)books[b]["chapters"])),
                ["testament"] = books[b]["testament"],
            });
            return (200, new JObject { ["data"] = new JArray(data) });
        }

        JObject Verses(string fileset, string book, string chapter)
        {
            var file = Path.Combine(textFolder, fileset, $"{book}.{chapter}.txt");
            var lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            var data = lines.Select((text, i) => new JObject
            {
                ["book_id"] = book, ["chapter"] = int.TryParse(chapter, out var c) ? c : 0, ["verse_start"] = i + 1,
                ["verse_text"] = text,
            });
            return new JObject { ["data"] = new JArray(data) };
        }

        (int, JToken) Copyright(string filesetId)
        {
            var bible = FindBible(filesetId);
            var fileset = bible == null ? null : Filesets(bible).First(f => (string)f["id"] == filesetId);
            if (fileset == null || (string)fileset["type"] != "text_plain") return NotFound("No copyright for the given fileset");
            var org = (JObject)bible["organization"] ?? new JObject { ["slug"] = "public-domain", ["url_website"] = null };
            var organization = new JObject
            {
                ["id"] = 1, ["slug"] = org["slug"], ["abbreviation"] = null, ["primaryColor"] = null, ["secondaryColor"] = null,
                ["inactive"] = 0, ["url_facebook"] = null, ["url_website"] = org["url_website"], ["url_donate"] = null,
                ["url_twitter"] = null, ["address"] = null, ["address2"] = null, ["city"] = null, ["state"] = null,
                ["country"] = null, ["zip"] = 0, ["phone"] = null, ["email"] = null, ["email_director"] = null,
                ["latitude"] = 0, ["longitude"] = 0, ["laravel_through_key"] = filesetId, ["logos"] = new JArray(),
                ["translations"] = new JArray(new JObject
                {
                    ["language_id"] = 6414, ["vernacular"] = 0, ["alt"] = 0, ["name"] = org["slug"], ["description_short"] = null,
                }),
            };
            return (200, new JObject
            {
                ["id"] = filesetId, ["asset_id"] = "dbp-prod", ["type"] = fileset["type"], ["size"] = fileset["size"],
                ["copyright"] = new JObject
                {
                    ["copyright_date"] = bible["date"], ["copyright"] = "Public domain",
                    ["copyright_description"] = bible["name"] + ", public domain", ["open_access"] = 1,
                    ["organizations"] = new JArray(organization),
                },
            });
        }

        static (int, JToken) NotFound(string message) => (404, new JObject
        {
            ["error"] = new JObject { ["message"] = message, ["status_code"] = 404, ["action"] = "Check the id and try again" },
        });
    }
}
