// Stand-in for the HR portal server: a plain local HTTP server that answers each web service from a JSON file
// in a data folder and records every call it receives in calls.log. It is not a rebuild of the real portal.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Portal
{
    public static class Program
    {
        private static readonly object LogLock = new object();
        private static readonly ManualResetEvent Done = new ManualResetEvent(false);
        private static string dataFolder;

        // Usage: Portal.exe <port> <dataFolder>
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Portal.exe <port> <dataFolder>");
                return 2;
            }
            dataFolder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(dataFolder);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; Done.Set(); };
            if (!StdinIsDevNull())
            {
                // A parent that closes our stdin ends us (stdin from /dev/null, as for background jobs, is ignored).
                new Thread(() => { while (Console.In.ReadLine() != null) { } Done.Set(); }) { IsBackground = true }.Start();
            }
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            Done.WaitOne();
            listener.Close();
            return 0;
        }

        private static void Accept(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string[] segments = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(Uri.UnescapeDataString).ToArray();
                if (segments.Any(s => s == ".." || s.IndexOfAny(new[] { '/', '\\' }) >= 0))
                {
                    Reply(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
                else if (context.Request.HttpMethod == "GET")
                {
                    string file = Path.Combine(new[] { dataFolder, "files" }.Concat(segments).ToArray());
                    if (segments.Length > 0 && File.Exists(file))
                        Reply(response, 200, "application/octet-stream", File.ReadAllBytes(file));
                    else
                        Reply(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
                else if (context.Request.HttpMethod == "POST" && segments.Length >= 2)
                {
                    string ns = segments[segments.Length - 2];
                    string service = segments[segments.Length - 1];
                    string body;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    LogCall(ns, service, ParseParams(body));

                    string answer = Path.Combine(dataFolder, ns, service + ".json");
                    if (!File.Exists(answer))
                        answer = Path.Combine(dataFolder, service + ".json");
                    string json = File.Exists(answer)
                        ? File.ReadAllText(answer, Encoding.UTF8)
                        : new JObject { ["Status"] = "KO", ["ErrorCode"] = -1, ["ErrorDescription"] = "no data for " + ns + "/" + service }.ToString(Formatting.None);
                    Reply(response, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
                }
                else
                {
                    Reply(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Reply(response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); } catch (Exception) { }
            }
        }

        // The body is a JSON array of the positional parameters; anything else is recorded as one parameter.
        private static JArray ParseParams(string body)
        {
            try
            {
                if (JToken.Parse(body) is JArray array)
                    return new JArray(array.Select(t => t.Type == JTokenType.String ? (string)t : t.Type == JTokenType.Null ? null : t.ToString(Formatting.None)));
            }
            catch (JsonReaderException) { }
            return new JArray(body);
        }

        private static void LogCall(string ns, string service, JArray parameters)
        {
            JObject call = new JObject { ["namespace"] = ns, ["service"] = service, ["params"] = parameters, ["time"] = DateTime.Now.ToString("o") };
            lock (LogLock)
                File.AppendAllText(Path.Combine(dataFolder, "calls.log"), call.ToString(Formatting.None) + "\n", new UTF8Encoding(false));
        }

        private static void Reply(HttpListenerResponse response, int status, string contentType, byte[] content)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.OutputStream.Close();
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static bool StdinIsDevNull()
        {
            try
            {
                byte[] buffer = new byte[256];
                int length = readlink("/proc/self/fd/0", buffer, buffer.Length);
                return length > 0 && Encoding.ASCII.GetString(buffer, 0, length) == "/dev/null";
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
