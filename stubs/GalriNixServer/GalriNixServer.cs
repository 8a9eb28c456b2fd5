// Stand-in for the GalriNix attribution servers, on this machine: it keeps the events that the SDK posts
// (BuildRequest, SendRequest) and answers its conversion data requests (fetchConversionData) from them.
// Started as: dotnet run --project stubs/GalriNixServer -- http://127.0.0.1:5080/
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GalriNixServer
{
    public sealed class Server
    {
        private const string EventPath = "/api/v3/windowsphoneevent";
        private const string InstallDataPath = "/install_data/v3/";

        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<(string, string), ConcurrentQueue<JObject>> events = new ConcurrentDictionary<(string, string), ConcurrentQueue<JObject>>();

        public Server(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(Serve);
        }

        public static void Main(string[] args)
        {
            new Server(args[0]);
            Console.WriteLine("GalriNix server stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        // The events kept for one app and device, in the order that they came.
        public JObject[] Kept(string appId, string uid)
        {
            ConcurrentQueue<JObject> kept;
            return events.TryGetValue((appId, uid), out kept) ? kept.ToArray() : new JObject[0];
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                HttpListenerRequest request = context.Request;
                int status = 404;
                string body = "";
                try
                {
                    if (request.HttpMethod == "POST" && request.Url.AbsolutePath == EventPath)
                    {
                        status = Keep(new StreamReader(request.InputStream).ReadToEnd());
                    }
                    else if (request.HttpMethod == "GET" && request.Url.AbsolutePath.StartsWith(InstallDataPath))
                    {
                        string appId = request.Url.AbsolutePath.Substring(InstallDataPath.Length);
                        status = ConversionData(Kept(appId, request.QueryString["device_id"]), request.QueryString["devkey"], out body);
                    }
                }
                catch (Exception e)
                {
                    status = 500;
                    body = e.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private int Keep(string body)
        {
            JObject e;
            try
            {
                e = JObject.Parse(body);
            }
            catch (JsonReaderException)
            {
                return 400;
            }
            string appId = (string)e["app_id"];
            string uid = (string)e["uid"];
            if (appId == null || uid == null || (string)e["devkey"] == null)
            {
                return 400;
            }
            events.GetOrAdd((appId, uid), key => new ConcurrentQueue<JObject>()).Enqueue(e);
            Console.WriteLine("{0} app_id={1} uid={2} counter={3} customer_user_id={4} event_value={5}",
                e["event_name"], appId, uid, e["counter"], e["customer_user_id"], e["event_value"]);
            return 200;
        }

        private static int ConversionData(JObject[] kept, string devKey, out string body)
        {
            body = "";
            if (kept.Length == 0)
            {
                return 404;
            }
            if ((string)kept.Last()["devkey"] != devKey)
            {
                return 403;
            }
            string referrer = kept.Select(e => (string)e["referrer"]).FirstOrDefault(r => !string.IsNullOrEmpty(r));
            JObject data = new JObject();
            data["af_status"] = referrer == null ? "Organic" : "Non-organic";
            if (referrer != null)
            {
                data["campaign"] = referrer;
            }
            long firstLaunch = long.Parse((string)kept[0]["firstLaunchDate"]);
            data["install_time"] = DateTimeOffset.FromUnixTimeMilliseconds(firstLaunch).ToString("yyyy-MM-dd HH:mm:ss.fff");
            body = data.ToString(Formatting.None);
            return 200;
        }
    }
}
