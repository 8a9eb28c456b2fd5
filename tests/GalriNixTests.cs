using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using BraveVio;
using GalriNixRuntimeComponent;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    // The tracker and its settings are process-wide, so every call's test stands in this one class and runs
    // one at a time, each under its own app id, against the GalriNix server stand-in started in-process.
    public class GalriNixTests
    {
        private static readonly GalriNixServer.Server server;

        static GalriNixTests()
        {
            // Port 0 asks the OS for any free port; the probe is stopped at once so that the
            // server can bind the same port, read off the probe's bound endpoint.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            Environment.SetEnvironmentVariable("STUB_SERVER_URL", url);
            // Path.GetRandomFileName only makes a name and creates nothing, so each run points at
            // a new path that nothing has written to yet.
            Environment.SetEnvironmentVariable("STUB_APPDATA_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // A zone away from UTC, so that a timestamp taken in local time shows.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            // TimeZoneInfo caches the local zone, so the cache is cleared for the TZ value just
            // set to take effect in this process.
            TimeZoneInfo.ClearCachedData();
            server = new GalriNixServer.Server(url);
        }

        /// <summary>
        /// It is read afresh on each use; UidIsKept shows that it stays the same between calls, so
        /// together with an app id it names one queue on the server.
        /// </summary>
        private static string Uid
        {
            get { return GalriNixTracker.GetGalriNixTracker().GetGalriNixUID(); }
        }

        // The SDK sends in the background: waits, for ten seconds at most, until the server keeps count events for the app.
        private static JObject[] WaitFor(string appId, int count)
        {
            // The loop stops early once the count is reached; the assertion after it is exact, so
            // an extra event that arrived in time fails the test just as a missing one does.
            for (int i = 0; i < 100 && server.Kept(appId, Uid).Length < count; i++)
            {
                Thread.Sleep(100);
            }
            JObject[] kept = server.Kept(appId, Uid);
            Assert.Equal(count, kept.Length);
            return kept;
        }

        private static ServerStatusCode StatusOf(Action<Callback> call)
        {
            // TrySetResult rather than SetResult, so a callback that is invoked more than once
            // keeps the first code and does not throw.
            TaskCompletionSource<ServerStatusCode> status = new TaskCompletionSource<ServerStatusCode>();
            call(code => status.TrySetResult(code));
            // Wait returns false after 10,000 ms, failing the test instead of letting it hang when
            // the callback never comes; Result below then cannot block.
            Assert.True(status.Task.Wait(10000));
            return status.Task.Result;
        }

        [Fact]
        public void UidIsKept()
        {
            string uid = GalriNixTracker.GetGalriNixTracker().GetGalriNixUID();
            Assert.NotEmpty(uid);
            Assert.Equal(uid, GalriNixTracker.GetGalriNixTracker().GetGalriNixUID());
        }

        [Fact]
        public async Task CampaignIdOfAnAppWithNoCampaignIsEmpty()
        {
            Assert.Equal("", await GalriNixTracker.GetGalriNixTracker().GetCampaignId());
        }

        [Fact]
        public void SessionSendsLaunch()
        {
            // device_timestamp must lie between this UTC reading and one taken after the send;
            // with TZ at Asia/Tokyo, nine hours ahead, a stamp taken in local time would overshoot
            // the upper bound by 32,400,000 ms.
            long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            GalriNixRC.init("session.app", "session-key");
            GalriNixRC.onStartSession("user-1");
            JObject launch = WaitFor("session.app", 1)[0];
            Assert.InRange(long.Parse((string)launch["device_timestamp"]), before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            GalriNixRC.onStartSession("user-1");
            JObject next = WaitFor("session.app", 2)[1];

            Assert.Equal("Launch", (string)launch["event_name"]);
            Assert.Equal("session-key", (string)launch["devkey"]);
            Assert.Equal("user-1", (string)launch["customer_user_id"]);
            Assert.Equal(Uid, (string)launch["uid"]);
            // Other tests may launch before this one, so the counter need not start at 1;
            // isFirstCall must be "true" exactly when it does.
            Assert.Equal((string)launch["counter"] == "1" ? "true" : "false", (string)launch["isFirstCall"]);
            // A second session start raises the counter by one, for example from 3 to 4, and is
            // never a first call.
            Assert.Equal(long.Parse((string)launch["counter"]) + 1, long.Parse((string)next["counter"]));
            Assert.Equal("false", (string)next["isFirstCall"]);
            JToken device = launch["device_info"];
            Assert.Equal(Assembly.GetEntryAssembly().GetName().Name, (string)device["package_name"]);
            // The version must be four dot-separated numbers, such as 10.0.19041.0.
            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", (string)device["os_version"]);
            Assert.Equal(RuntimeInformation.ProcessArchitecture.ToString().ToLowerInvariant(), (string)device["architecture"]);
        }

        [Fact]
        public void EventWithParamsSendsThemAsEventValue()
        {
            GalriNixRC.init("event.app", "event-key");
            GalriNixRC.sendTrackingWithEvent("level", "a", "b");
            JObject level = WaitFor("event.app", 1)[0];
            // The two positional params become af_param_1 and af_param_2 in order, sent as one
            // JSON string in event_value.
            Assert.Equal("1", (string)level["af_events_api"]);
            Assert.Equal("{\"af_param_1\":\"a\",\"af_param_2\":\"b\"}", (string)level["event_value"]);

            // An empty first param drops event_value altogether, even though the second param is
            // not empty.
            GalriNixRC.sendTrackingWithEvent("bare", "", "b");
            JObject bare = WaitFor("event.app", 2)[1];
            Assert.Equal("bare", (string)bare["event_name"]);
            Assert.Null(bare["event_value"]);
        }

        [Fact]
        public void EventWithDictionarySendsItsPairs()
        {
            GalriNixRC.init("props.app", "props-key");
            GalriNixRC.sendTrackingWithEvent("shop", new Dictionary<string, string> { { "color", "red" }, { "size", "9" } });
            // The assertion expects the pairs in the order in which they were added to the
            // dictionary.
            Assert.Equal("{\"color\":\"red\",\"size\":\"9\"}", (string)WaitFor("props.app", 1)[0]["event_value"]);
        }

        [Fact]
        public void PurchaseIsTrackedAsAfPurchase()
        {
            GalriNixRC.init("purchase.app", "purchase-key");
            // The receipt and signature do not show in the event; the id, price and currency
            // become af_content_id, af_revenue and af_currency, with the price kept as the string
            // "4.99".
            GalriNixRC.validateAndTrackInApp("sku-1", "4.99", "USD", "transaction-1", "receipt", "signature");
            JObject purchase = WaitFor("purchase.app", 1)[0];
            Assert.Equal("af_purchase", (string)purchase["event_name"]);
            Assert.Equal("{\"af_content_id\":\"sku-1\",\"af_revenue\":\"4.99\",\"af_currency\":\"USD\"}", (string)purchase["event_value"]);
        }

        [Fact]
        public void ConversionDataComesFromTheServerOnceThenFromItsCopy()
        {
            GalriNixRC.init("conversion.app", "conversion-key");
            // The server holds no events for this app yet and answers 404, so the call returns an
            // empty string rather than failing.
            Assert.Equal("", GalriNixRC.getConversionDataSync());
            // No data yet is no error: the events that follow are still sent.
            GalriNixRC.sendTrackingWithEvent("early", "a", "");
            Assert.Equal("early", (string)WaitFor("conversion.app", 1)[0]["event_name"]);

            GalriNixRC.onStartSession("user-3");
            WaitFor("conversion.app", 2);
            // The server now finds events for this app; none of them carries a non-empty referrer,
            // so it reports Organic.
            string data = GalriNixRC.getConversionDataSync();
            Assert.Equal("Organic", (string)JObject.Parse(data)["af_status"]);
            // The server refuses this key: only the kept copy gives the data now.
            GalriNixRC.init("conversion.app", "another-key");
            Assert.Equal(data, GalriNixRC.getConversionDataSync());
            // Still two events: neither the second init nor the read sent anything new within the
            // wait.
            Assert.Equal("Launch", (string)WaitFor("conversion.app", 2)[1]["event_name"]);
        }

        [Fact]
        public void StopTrackingFailsLaunchAndSendsNothingUntilResumed()
        {
            GalriNixTracker tracker = GalriNixTracker.GetGalriNixTracker();
            GalriNixRC.init("stop.app", "stop-key");
            // With tracking stopped, the launch reports FAIL through its callback and the server
            // keeps nothing for stop.app.
            tracker.isStopTracking(true);
            Assert.True(tracker.isStopTracking());
            Assert.Equal(ServerStatusCode.FAIL, StatusOf(callback => tracker.TrackAppLaunchAsync(callback)));
            Assert.Empty(server.Kept("stop.app", Uid));

            tracker.isStopTracking(false);
            Assert.False(tracker.isStopTracking());
            // After resuming, an event with null values succeeds, and the server's copy of it
            // carries istu set to "true".
            Assert.Equal(ServerStatusCode.SUCCESS, StatusOf(callback => tracker.TrackEventAsync("resumed", null, callback)));
            Assert.Equal("true", (string)WaitFor("stop.app", 1)[0]["istu"]);
        }
    }
}
