// Stand-in for the Windows Runtime: JSON objects, handed on to Newtonsoft.Json, and HTTP, handed on to System.Net.Http.
// Where STUB_SERVER_URL is set, each request goes to that server, keeping its own path and query.
using System;
using System.Net;
using Encoding = System.Text.Encoding;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Windows.Foundation;
using Windows.Storage.Streams;
using NetHttp = System.Net.Http;

namespace Windows.Data.Json
{
    public sealed class JsonObject
    {
        private readonly JObject json;

        private JsonObject(JObject json)
        {
            this.json = json;
        }

        public static JsonObject Parse(string input)
        {
            return new JsonObject(JObject.Parse(input));
        }

        public bool ContainsKey(string key)
        {
            return json.ContainsKey(key);
        }

        public JsonValue this[string key]
        {
            // A missing key gives a value that wraps null, and its GetString returns null, whereas
            // the Windows JsonObject throws on a missing key.
            get { return new JsonValue(json[key]); }
        }
    }

    public sealed class JsonValue
    {
        private readonly JToken token;

        internal JsonValue(JToken token)
        {
            this.token = token;
        }

        public string GetString()
        {
            // A number or boolean converts to its text here, while the Windows GetString throws
            // for any value that is not a string.
            return (string)token;
        }
    }
}

namespace Windows.Web.Http
{
    public sealed class HttpClient : IDisposable
    {
        private readonly NetHttp.HttpClient client = new NetHttp.HttpClient();

        public IAsyncOperation<HttpResponseMessage> PostAsync(Uri uri, HttpStringContent content)
        {
            return Send(client.PostAsync(Route(uri), content.Content)).AsAsyncOperation();
        }

        public IAsyncOperation<HttpResponseMessage> GetAsync(Uri uri)
        {
            return Send(client.GetAsync(Route(uri))).AsAsyncOperation();
        }

        public void Dispose()
        {
            client.Dispose();
        }

        private static async Task<HttpResponseMessage> Send(Task<NetHttp.HttpResponseMessage> sending)
        {
            return new HttpResponseMessage(await sending);
        }

        private static Uri Route(Uri uri)
        {
            string server = Environment.GetEnvironmentVariable("STUB_SERVER_URL");
            return string.IsNullOrEmpty(server) ? uri : new Uri(new Uri(server), uri.PathAndQuery);
        }
    }

    public sealed class HttpStringContent
    {
        public HttpStringContent(string content, UnicodeEncoding encoding, string mediaType)
        {
            Content = new NetHttp.StringContent(content, Encoding.UTF8, mediaType);
        }

        internal NetHttp.StringContent Content { get; }
    }

    public sealed class HttpResponseMessage
    {
        private readonly NetHttp.HttpResponseMessage response;

        internal HttpResponseMessage(NetHttp.HttpResponseMessage response)
        {
            this.response = response;
        }

        public bool IsSuccessStatusCode
        {
            get { return response.IsSuccessStatusCode; }
        }

        public HttpStatusCode StatusCode
        {
            get { return response.StatusCode; }
        }

        public string ReasonPhrase
        {
            get { return response.ReasonPhrase; }
        }

        /// <summary>
        /// The content is System.Net.Http's HttpContent, not the Windows IHttpContent, so callers
        /// read it with that library's methods.
        /// </summary>
        public NetHttp.HttpContent Content
        {
            get { return response.Content; }
        }
    }
}
