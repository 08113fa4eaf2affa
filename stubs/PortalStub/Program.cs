// Stand-in for the vendor's portal, which can't be reached from here: the sign-in service
// (GET /Auth/AuthUser, read by LoginFrm) and the logs server (POST /logs/Savelogs, fed by
// SendFeedBack), on 127.0.0.1.
// Usage: mono PortalStub.exe PORT ACCOUNTS.json [RECEIVED-LOGS-FILE]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PortalStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var accounts = JObject.Parse(File.ReadAllText(args[1]));
            var logsFile = args.Length > 2 ? args[2] : "received-logs.jsonl";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + args[0]);
            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
                string answer;
                if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/Auth/AuthUser")
                    answer = AuthUser(accounts, request.QueryString);
                else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/logs/Savelogs")
                    answer = SaveLogs(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd(), logsFile);
                else
                    answer = null;
                context.Response.StatusCode = answer == null ? 404 : 200;
                var body = Encoding.UTF8.GetBytes(answer ?? "not found");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>The answer that LoginFrm.TryLogin reads, for the account and app that are asked for.</summary>
        private static string AuthUser(JObject accounts, System.Collections.Specialized.NameValueCollection query)
        {
            var app = accounts["apps"][query["appid"] ?? ""] ?? new JObject();
            var account = accounts["accounts"].FirstOrDefault(a =>
                string.Equals((string)a["email"], query["email"], StringComparison.OrdinalIgnoreCase)
                && Convert.ToBase64String(Encoding.UTF8.GetBytes((string)a["password"])) == query["hashedpass"]);
            double.TryParse(query["currentVersion"], NumberStyles.Float, CultureInfo.InvariantCulture, out var version);
            var answer = new JObject
            {
                ["UserID"] = account?["UserID"] ?? -1,
                ["Status"] = account == null ? "DENIED" : "OK",
                ["Rupdate"] = version < ((double?)app["latestVersion"] ?? 0) ? "TRUE" : "FALSE",
                ["Bugs"] = (bool?)app["bugs"] ?? false
            };
            foreach (var key in new[] { "vqToken", "kapi", "EmVOnline", "EmVSingle", "EmVSave", "Validationkey" })
                answer[key] = account?[key] ?? "";
            return answer.ToString();
        }

        /// <summary>Takes "logsList=[...]" as SendFeedBack sends it (the JSON URL-encoded, as a form field) and appends each record as a line.</summary>
        private static string SaveLogs(string body, string logsFile)
        {
            const string field = "logsList=";
            var records = JArray.Parse(WebUtility.UrlDecode(body.StartsWith(field) ? body.Substring(field.Length) : body));
            File.AppendAllLines(logsFile, records.Select(r => r.ToString(Newtonsoft.Json.Formatting.None)));
            Console.WriteLine("received " + records.Count + " log records");
            return "OK";
        }
    }
}
