// Stand-in for the site the add-in talks to, its log collector and its updates server: one small
// HttpListener program on 127.0.0.1 that answers from its data file (data.json). It does not
// render the site's merge language: a merge only fills in the template's %name% variables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZenrorioServer
{
    public class Server
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JObject _data;

        /// <summary>Every log entry the collector received, as sent.</summary>
        public readonly List<string> Logs = new List<string>();

        public Server(int port, string dataFile)
        {
            _data = JObject.Parse(File.ReadAllText(dataFile));
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            new Server(port, dataFile).Start();
            Console.WriteLine($"Stand-in site on http://127.0.0.1:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    try
                    {
                        var context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(context));
                    }
                    catch (Exception)
                    {
                        // The listener was stopped.
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            try
            {
                Reply(context, 200, Answer(request, body));
            }
            catch (SiteError error)
            {
                Reply(context, error.Status, error.Message);
            }
            catch (Exception ex)
            {
                Reply(context, 500, ex.Message);
            }
        }

        private JToken Answer(HttpListenerRequest request, string body)
        {
            string path = request.Url.AbsolutePath;
            switch (path)
            {
                case "/resourceful/site":
                    return _data["site"];
                case "/updates/xwordplugin.json":
                    return _data["updates"];
                case "/logs":
                    lock (Logs)
                    {
                        Logs.Add(body);
                    }
                    Console.WriteLine("LOG " + body);
                    return new JObject();
            }

            string user = Authenticate(request);
            switch (path)
            {
                case "/resourceful/session/user":
                    return new JObject { ["username"] = user };
                case "/resourceful/entity/client":
                    string search = request.QueryString["search"] ?? string.Empty;
                    return new JArray(_data["clients"].Where(c => c["name"].ToString().IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0));
                case "/xword/data":
                    return _data["xword"];
                case "/xword/xtools":
                    JToken node = _data["xtools"][request.QueryString["name"] ?? string.Empty];
                    foreach (var part in (request.QueryString["path"] ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        node = node?[part];
                    }
                    if (!(node is JObject))
                    {
                        throw new SiteError(404, "Unknown xtools path");
                    }
                    return new JArray(((JObject)node).Properties().Select(p => p.Name));
                case "/xword/template/parse":
                    return new JArray(Variables(body).Distinct());
                case "/xword/template/merge":
                    return Merge(JObject.Parse(body));
            }
            throw new SiteError(404, "Not found");
        }

        /// <summary>The user name of the request's Basic credentials, when they match a user.</summary>
        private string Authenticate(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"] ?? string.Empty;
            if (header.StartsWith("Basic "))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
                if (pair.Length == 2 && _data["users"].Any(u => (string)u["username"] == pair[0] && (string)u["password"] == pair[1]))
                {
                    return pair[0];
                }
            }
            throw new SiteError(401, "Invalid user name or password");
        }

        private static IEnumerable<string> Variables(string template)
        {
            return Regex.Matches(template, @"%(\w+)%").Cast<Match>().Select(m => m.Groups[1].Value);
        }

        /// <summary>The template with each %name% replaced by its value, named after the client.</summary>
        private JToken Merge(JObject request)
        {
            var client = _data["clients"].FirstOrDefault(c => (int)c["id"] == (int)request["client_id"]);
            if (client == null)
            {
                throw new SiteError(404, "Unknown client");
            }
            var variables = (JObject)request["variables"] ?? new JObject();
            string template = Encoding.UTF8.GetString(Convert.FromBase64String((string)request["template"]));
            string merged = Regex.Replace(template, @"%(\w+)%", m => (string)variables[m.Groups[1].Value] ?? m.Value);
            return new JObject
            {
                ["filename"] = Regex.Replace((string)client["name"], @"\W+", "_") + ".txt",
                ["data"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(merged)),
            };
        }

        private static void Reply(HttpListenerContext context, int status, object answer)
        {
            var response = context.Response;
            response.StatusCode = status;
            byte[] bytes;
            if (status == 200)
            {
                response.ContentType = "application/json";
                bytes = Encoding.UTF8.GetBytes(((JToken)answer).ToString(Formatting.None));
            }
            else
            {
                response.StatusDescription = (string)answer;
                bytes = Encoding.UTF8.GetBytes((string)answer);
            }
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private class SiteError : Exception
        {
            public SiteError(int status, string message) : base(message)
            {
                Status = status;
            }

            public int Status { get; private set; }
        }
    }
}
