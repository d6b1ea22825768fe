// Stands in for the app's back-end server: the HTTP host on 127.0.0.1 and its command line.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace EldaVio.Server
{
    /// <summary>
    /// Serves one BackEnd at http://127.0.0.1:port/: a POST with a Data field is a request line,
    /// a JSON POST asks for a time sheet, a GET with a download query is a file, and any other
    /// call is a directory call named by the last segment of its path.
    /// </summary>
    public class ServerHost : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();

        public BackEnd BackEnd { get; }

        public ServerHost(string dataJson, int port)
        {
            var url = $"http://127.0.0.1:{port}/";
            BackEnd = new BackEnd(dataJson, url);
            _listener.Prefixes.Add(url);
            _listener.Start();
            Task.Run(Listen);
        }

        public string Url => BackEnd.Url;

        async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var query = context.Request.QueryString;
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var form = HttpUtility.ParseQueryString(body);

                // files/<name>: a file of the data by its name, as a link to it reads.
                var segments = context.Request.Url.Segments;
                var fileName = segments.Length == 3 && segments[1] == "files/" ? Uri.UnescapeDataString(segments[2]) : null;
                if (query["DownloadServerProxiedFileGuid"] != null || query["DownloadTaskFileGuid"] != null || query["DownloadPoiFileGuid"] != null || fileName != null)
                {
                    var file = BackEnd.Download(name => name == "FileName" ? fileName : query[name]);
                    if (file == null)
                    {
                        response.StatusCode = 404;
                        return;
                    }
                    response.ContentType = "application/octet-stream";
                    response.AddHeader("Content-Disposition", $"attachment; filename=\"{file.Name}\"");
                    response.OutputStream.Write(file.Bytes, 0, file.Bytes.Length);
                    return;
                }

                var text = context.Request.ContentType?.StartsWith("application/json", StringComparison.OrdinalIgnoreCase) == true
                    ? BackEnd.TimeSheet(body)
                    : form["Data"] is string line
                    ? BackEnd.Handle(line)
                    : BackEnd.Directory(context.Request.Url.Segments[^1].Trim('/'), name => query[name] ?? form[name]);
                if (text == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                // An OAuth error is answered 400, as OAuth 2.0 answers it.
                if (text.StartsWith("{\"error\"", StringComparison.Ordinal))
                {
                    response.StatusCode = 400;
                }
                var bytes = Encoding.UTF8.GetBytes(text);
                response.ContentType = "text/plain; charset=utf-8";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// Server --port &lt;port&gt; --data &lt;file.json&gt; [--otconfig &lt;file&gt;]. With --otconfig it
        /// also writes an .otconfig file that points a fresh app at this server with the first
        /// employee's invitation code.
        /// </summary>
        public static int Main(string[] args)
        {
            string port = null, data = null, otconfig = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    case "--otconfig": otconfig = args[i + 1]; break;
                }
            }
            if (port == null || data == null)
            {
                Console.Error.WriteLine("usage: Server --port <port> --data <data.json> [--otconfig <file.otconfig>]");
                return 2;
            }

            using (var host = new ServerHost(File.ReadAllText(data), int.Parse(port)))
            {
                if (otconfig != null)
                {
                    var provider = host.BackEnd.Data["Provider"];
                    File.WriteAllText(otconfig, new JsonObject
                    {
                        ["Name"] = BackEnd.Str(provider, "Name"),
                        ["SMSNumber"] = BackEnd.Str(provider, "SendSMSNumber"),
                        ["URL"] = host.Url,
                        ["URL2"] = host.Url,
                        ["InvitationNumber"] = BackEnd.Str(host.BackEnd.Col("Employees")[0], "InvitationCode"),
                    }.ToJsonString());
                }
                Console.WriteLine($"Serving {data} at {host.Url}");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
