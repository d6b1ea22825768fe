using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;

namespace EldaVio.Tests.Services
{
    /// <summary>
    /// The provider's server on 127.0.0.1 for the tests: it keeps each request line posted to it
    /// and answers a transactions download (DownloadFull DB, DownloadTransactions DA) with the
    /// transactions after the one the app knows, any other request with an empty reply (what an
    /// accepted entry gets).
    /// </summary>
    public sealed class ProviderServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public ProviderServer(int port)
        {
            _listener.Prefixes.Add(Url(port));
            _listener.Start();
            Task.Run(Serve);
        }

        public List<string> Lines { get; } = new List<string>();

        /// <summary>
        /// &lt;Transaction&gt; elements, the n-th with TransactionId n.
        /// </summary>
        public List<string> Transactions { get; } = new List<string>();

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string Url(int port) => $"http://127.0.0.1:{port}/";

        /// <summary>
        /// Points the app at the port and gives it the identity every request line carries.
        /// </summary>
        public static void UseProvider(int port)
        {
            // Forms as the app starts it (the log reads it), while the test's awaits keep running
            // on the test's own context rather than on the unpumped main-thread queue.
            var testContext = SynchronizationContext.Current;
            HeadlessPlatform.Init();
            SynchronizationContext.SetSynchronizationContext(testContext);
            if (!Resolver.IsSet)
                Resolver.SetResolver(new SimpleContainer().Register<IDevice>(r => AndroidDevice.CurrentDevice).GetResolver());
            Config.Provider = new Provider("Test provider", "", Url(port), "", "", "", "", null, true, false);
            Config.UniqueID = "device-7";
            Config.ServerProtocol = 34;
            Config.LastTransactionID = 0;
        }

        public static string EntryTypeOf(string line) => line.Split(',')[2];

        public static string PayloadOf(string line) => Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(line.LastIndexOf(',') + 1)));

        private async Task Serve()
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

                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                var line = WebUtility.UrlDecode(body.Substring("Data=".Length));
                string reply;
                lock (Lines)
                {
                    Lines.Add(line);
                    reply = EntryTypeOf(line) == "DB" || EntryTypeOf(line) == "DA" ? TransactionsAfter(PayloadOf(line)) : "";
                }

                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string TransactionsAfter(string payload)
        {
            var lastKnown = int.Parse(payload.GetXMLTagValue("LastKnownTransactionID"));
            var data = "<Transactions><TotalTransactionsInDB>" + Transactions.Count + "</TotalTransactionsInDB>" +
                       "<SkipDeleteCommandsUntilTransactionID>0</SkipDeleteCommandsUntilTransactionID>" +
                       string.Concat(Transactions.Skip(lastKnown)) + "</Transactions>";
            return "<Data>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(data)) + "</Data>";
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
