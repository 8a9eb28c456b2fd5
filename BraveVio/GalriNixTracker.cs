/*
 * Records app events for an attribution service. Each launch or custom event becomes a JSON body
 * holding the app and developer keys, a persisted user id, a launch counter, device and network
 * details and the store campaign id, which is then posted in the background. A single shared
 * instance holds optional per-call callbacks and a cached copy of the device info. The user id,
 * campaign id, conversion data, device info and stop-tracking flag persist through
 * PersistentManager, and the stop-tracking flag blocks both event posts and the conversion-data
 * fetch. appId and devKey are read on every request, not captured once.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.Foundation;
using Windows.Foundation.Metadata;
using Windows.Storage.Streams;
using Windows.Web.Http;

namespace BraveVio
{
    /// <summary>
    /// Kept as a singleton: the constructor is private, and GetGalriNixTracker creates the one
    /// instance on first use and returns it afterwards.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [Static(typeof(IGalriNixTrackerStatic), 33882112u)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [VersionAttribute(33882112u)]
    public sealed class GalriNixTracker : IGalriNixTrackerClass
    {
        private readonly string kGalriNixSDKVersion = "2.4.1";
        private const string kAppFlyerServerVersion = "3";
        private const string kLaunchEventName = "Launch";
        private const string kGalriNixConversiondataKey = "GalriNixConversiondataKey";
        private const string kGalriNixDeviceInfo = "GalriNixDeviceInfo";
        /// <summary>
        /// Holds the lowercase text "true" or "false". If a value is present at all, even "false",
        /// stop tracking counts as ever used and every later event carries istu.
        /// </summary>
        private const string kIsStopTracking = "is_stop_tracking_used";

        public static string kGalriNixUID { get { return "GalriNixUserId"; } }
        public static string kGalriNixCampaignId { get { return "GalriNixCampaignId"; } }
        public static string kServerUrl { get { return "https://t.galrinix.com/api/v3/windowsphoneevent"; } }
        /// <summary>
        /// The placeholders are filled in fetchConversionData with appId, devKey and the value of
        /// GetGalriNixUID, in that order.
        /// </summary>
        public static string kConversionServerUrl { get { return "https://sdk.galrinix.com/install_data/v3/{0}?devkey={1}&device_id={2}"; } }
        public static string kInAppEventUrl { get { return "https://t.galrinix.com/api/v3/windowsphoneevent"; } }

        private static GalriNixTracker galrinixTracker;
        /// <summary>
        /// Maps a callback id such as "trackEvent_&lt;timestamp&gt;" to the caller's callback until
        /// returnCallback invokes and removes it.
        /// </summary>
        private ConcurrentDictionary<string, Callback> callbacks_dict = new ConcurrentDictionary<string, Callback>();
        /// <summary>
        /// Cached install-info JSON, filled by GetSavedInstallInfo on the first request of this
        /// instance.
        /// </summary>
        private string deviceData = null;
        public string appId { get; set; }
        public string devKey { get; set; }
        public string customerUserId { get; set; }

        public IAsyncOperation<string> GetCampaignId()
        {
            return GetCampaignIdHelper().AsAsyncOperation();
        }


        /// <summary>
        /// With the StoreContext API, returns the campaign id of the first SKU the user owns, then
        /// falls back to the license's customPolicyField1 or an empty string. Otherwise it uses the
        /// older CurrentApp API.
        /// </summary>
        private async Task<string> GetCampaignIdHelper()
        {
            if (ApiInformation.IsTypePresent("Windows.Services.Store.StoreContext"))
            {
                var context = Windows.Services.Store.StoreContext.GetDefault();

                var product = (await context.GetStoreProductForCurrentAppAsync()).Product;
                if (product != null && product.Skus.Count > 0)
                {
                    foreach (var sku in product.Skus)
                    {
                        if (sku != null && sku.IsInUserCollection)
                        {
                            return sku.CollectionData.CampaignId;
                        }
                    }

                }

                // Reached when there is no product or no owned SKU; the license extended data is
                // parsed as JSON.
                var license = await context.GetAppLicenseAsync();
                var json = JsonObject.Parse(license.ExtendedJsonData);

                return json.ContainsKey("customPolicyField1") ? json["customPolicyField1"].GetString() : string.Empty;
            }
            else
            {
                return await Windows.ApplicationModel.Store.CurrentApp.GetAppPurchaseCampaignIdAsync();
            }
        }

        private GalriNixTracker()
        {
            // A stored campaign id means the lookup already succeeded once, so the background
            // lookup below runs only while none is persisted.
            string campaignId = PersistentManager.GetPersistData(kGalriNixCampaignId);
            PersistentManager.GetCurrentCounter();
            if (campaignId == null)
            {
                Task.Run(async () =>
                {
                    string campaignId1 = null;
                    try
                    {
                        campaignId1 = await GetCampaignId();
                    }
                    catch (Exception e)
                    {
                        log(e.ToString());
                    }

                    // Values of length 0 or 1 are ignored, so an empty result is not stored and
                    // the lookup runs again on the next start. A stored id triggers an extra
                    // launch event that carries it as the referrer.
                    if (campaignId1 != null && campaignId1.Length > 1)
                    {
                        log("Found campaignId =" + campaignId1);
                        PersistentManager.SetPersistData(kGalriNixCampaignId, campaignId1);
                        TrackAppLaunch();
                    }
                });
            }
        }

        public static GalriNixTracker GetGalriNixTracker()
        {
            if (galrinixTracker == null)
            {
                galrinixTracker = new GalriNixTracker();
            }
            return galrinixTracker;

        }

        public void isStopTracking(bool flag)
        {
            // Convert.ToString(true) gives "True", so ToLower is needed: isStopTrackingActive
            // compares against exactly "true".
            PersistentManager.SetPersistData(kIsStopTracking, Convert.ToString(flag).ToLower());
        }

        public bool isStopTracking()
        {
            string value = PersistentManager.GetPersistData(kIsStopTracking);
            if (value == null)
                return false;

            return Convert.ToBoolean(value);
        }


        /// <summary>
        /// The callback is registered before tracking starts, so BuildRequest can report FAIL or
        /// SUCCESS to it through its id.
        /// </summary>
        public void TrackAppLaunchAsync(Callback callback)
        {
            string callback_id = addCallbackToPool(callback, "trackAppLaunch");
            TrackAppLaunchInternal(callback_id);
        }
        public void TrackAppLaunch()
        {
            TrackAppLaunchInternal();
        }

        private string addCallbackToPool(Callback callback, string type)
        {
            // The id combines the call type and a timestamp. If the same id is already pooled,
            // TryAdd leaves the existing entry and the new callback is not stored.
            string timestamp = Utils.GetTimestamp(DateTime.Now);
            string callback_id = string.Format("{0}_{1}", type, timestamp);
            callbacks_dict.TryAdd(callback_id, callback);
            return callback_id;
        }

        private void TrackAppLaunchInternal(string callback_id = null)
        {


            // Launch events are built on a thread-pool task, whereas TrackEvent builds its request
            // on the caller's thread.
            Task.Run(() =>
            {
                TrackEventInternal(kLaunchEventName, null, callback_id);
            });
        }

        public void TrackEventAsync(string eventName, IDictionary<string, object> eventValues, Callback trackEventCallback)
        {
            string callback_id = addCallbackToPool(trackEventCallback, "trackEvent");
            TrackEventInternal(eventName, eventValues, callback_id);
        }

        public void TrackEvent(string eventName, IDictionary<string, object> eventValues)
        {
            TrackEventInternal(eventName, eventValues);
        }

        private void TrackEventInternal(string eventName, IDictionary<string, object> eventValues, string callback_id = null)
        {
            log("TrackEvent() called : Event name =" + eventName);
            // Null input stays null and an empty dictionary stays an empty copy. The difference
            // matters in BuildRequest: a null value sends no event_value, while an empty one sends
            // af_events_api and the text "{}".
            Dictionary<string, object> event_values = eventValues == null ? null : new Dictionary<string, object>();
            if (eventValues != null && eventValues.Count > 0)
            {
                foreach (var pair in eventValues)
                {
                    event_values.Add(pair.Key, pair.Value);
                }
            }

            try
            {
                BuildRequest(eventName, event_values, callback_id);
            }
            catch (Exception e)
            {
                log("Exception =" + e.Message);
            }
        }

        private void BuildRequest(string eventName, IDictionary<string, object> eventValues, string callback_id = null)
        {
           
            // The counter advances before the network and stop-tracking checks, so a request that
            // ends in FAIL still uses a count. isFirstCall is "true" only when the count is 1.
            long count = PersistentManager.IncrementLaunchCounter();
            string deviceData = GetSavedInstallInfo();
            Dictionary<string, object> input = new Dictionary<string, object>();
            input.Add("devkey", devKey);
            input.Add("app_id", appId);
            input.Add("customer_user_id", customerUserId);
            input.Add("uid", GetGalriNixUID());
            input.Add("counter", count.ToString());
            input.Add("event_name", eventName);
            input.Add("device_timestamp", Utils.getCurrentTimeStamp().ToString());
            input.Add("sdk_build_number", this.kGalriNixSDKVersion);
            // The stored JSON string is parsed back into an object so device_info is nested in the
            // body rather than sent as escaped text.
            input.Add("device_info", JsonConvert.DeserializeObject(deviceData));
            input.Add("isFirstCall", count == 1 ? "true" : "false");
            input.Add("firstLaunchDate", PersistentManager.GetPersistData("firstLaunchDate"));
            input.Add("HardwareId", Utils.GetHardwareId());
            input.Add("referrer", PersistentManager.GetPersistData(kGalriNixCampaignId));
            


            string network = "none";
            // Network types other than these three leave network as "none" and the request
            // continues.
            switch (Utils.GetNetworkType())
            {
                case Utils.NetworkType.Cellular:
                    network = "cellular";
                    break;
                case Utils.NetworkType.Wifi:
                    network = "wifi";
                    break;
                case Utils.NetworkType.None:
                    returnCallback(callback_id, ServerStatusCode.FAIL);
                    return;
            }

            input.Add("network", network);
            string adId = Windows.System.UserProfile.AdvertisingManager.AdvertisingId;

            if (adId != null)
            {
                input.Add("advertiserId", adId);
                log("has AdvertiserId =" + adId);
            }

            if (eventValues != null)
            {
                // Added only for non-null event values, so launch events, which pass null, omit
                // both fields.
                input.Add("af_events_api", "1");
                try
                {
                    string eventValuesAsStr = JsonConvert.SerializeObject(eventValues);
                    input.Add("event_value", eventValuesAsStr);
                }
                catch (FormatException e)
                {
                    log("Failed converting event value " + eventValues.ToString() + e.ToString());
                }

            }

            if (isStopTrackingEverUsed())
            {
                input.Add("istu", "true");
            }

            string url = kServerUrl;





            // Checked after the body is built, so the counter and device info are still updated
            // even when tracking is stopped.
            if (isStopTrackingActive())
            {
                log("Stop tracking enabled, skipping any traffic ...");
                returnCallback(callback_id, ServerStatusCode.FAIL);
                return;
            }

            log("Track URL = " + url);

            string output = JsonConvert.SerializeObject(input);
            log("Track event body = " + output);


            // The post runs in the background, and SUCCESS goes to the callback once it is queued.
            // The HTTP result reaches only log.
            Task.Run(() =>
            {
                SendRequest(url, output).Wait();
            });
            returnCallback(callback_id, ServerStatusCode.SUCCESS);

        }

        private void returnCallback(string callback_id, ServerStatusCode statusCode)
        {
            // A callback fires at most once, because its entry is removed right after the call.
            // Null or unknown ids are ignored.
            if (callback_id != null && callbacks_dict.ContainsKey(callback_id))
            {
                callbacks_dict[callback_id](statusCode);
                callbacks_dict.TryRemove(callback_id, out _);
            }
        }

        private bool isStopTrackingEverUsed()
        {
            return PersistentManager.GetPersistData(kIsStopTracking) != null;
        }

        private bool isStopTrackingActive()
        {
            // object.Equals is used so that a missing value (null) counts as inactive without a
            // null check.
            return object.Equals(PersistentManager.GetPersistData(kIsStopTracking), "true");
        }

        async private Task SendRequest(string url, string postBody)
        {
            log("Send Request to Server");
            Uri uri = new Uri(url);


            try
            {
                using (HttpClient client = new Windows.Web.Http.HttpClient())
                {
                    // Sends the serialized body as UTF-8 JSON; a non-success status is logged but
                    // not retried.
                    HttpStringContent content = new HttpStringContent(postBody, UnicodeEncoding.Utf8, "application/json");
                    var response = await client.PostAsync(uri, content);
                    if (response.IsSuccessStatusCode)
                    {
                        log("http response = " + response.StatusCode);
                    }
                    else
                    {
                        string message = "GalriNixTracker:: HTTP Status: " + response.StatusCode + " - Reason: " + response.ReasonPhrase;
                        log(message);
                    }

                }
            }
            catch (Exception e)
            {
                // Network and URI errors are swallowed here, so the background task in
                // BuildRequest never ends with an exception.
                log(e.Message);
                return;
            }
        }


        private void GetInstallInfoTask()
        {
            Dictionary<string, object> install_info = InstallInfo.GetInstallInfo();
            string json = JsonConvert.SerializeObject(install_info);
            PersistentManager.SetPersistData(kGalriNixDeviceInfo, json);
        }

        private string GetSavedInstallInfo()
        {
            // The first call of each instance rebuilds the install info, rewrites the persisted
            // copy and then reads it back. Later calls reuse the field.
            if (deviceData == null)
            {
                GetInstallInfoTask();
                deviceData = PersistentManager.GetPersistData(kGalriNixDeviceInfo);
            }
            return deviceData;
        }

        public string GetGalriNixUID()
        {



            string id = PersistentManager.GetPersistData(kGalriNixUID);
            if (id == null || id.Length == 0)
            {
                // Next(1, 9999999) yields 1 to 9999998, so count is 2 to 9999999. For example, a
                // timestamp of 1234 and a draw of 56 give the id "1234000-57", which is then
                // persisted and reused.
                int count = new System.Random().Next(1, 9999999) + 1;
                id = (Utils.getCurrentTimeStamp() * 1000).ToString() + "-" + count.ToString();
                PersistentManager.SetPersistData(kGalriNixUID, id);
            }
            return id;
        }

        async private Task<string> fetchConversionData()
        {
            // Conversion data fetched once is served from storage afterwards, without any network
            // call or stop-tracking check.
            string conversionData = PersistentManager.GetPersistData(kGalriNixConversiondataKey);
            if (conversionData != null)
            {
                return conversionData;
            }
            else
            {
                conversionData = null;
            }

            string url = string.Format(kConversionServerUrl, appId, devKey, GetGalriNixUID());

            if (isStopTrackingActive())
            {
                log("Stop tracking enabled, skipping any traffic ...");
                // Returns null here, because the stored value was already known to be null.
                return conversionData;
            }
            log("FetchConversionData Conversion URL = " + url);
            Uri uri = new Uri(url);

            try
            {
                using (HttpClient client = new Windows.Web.Http.HttpClient())
                {
                    var response = await client.GetAsync(uri);
                    if (response.IsSuccessStatusCode)
                    {

                        // Only a successful response is stored. Failures and exceptions return
                        // null, so the next call tries the server again.
                        conversionData = await response.Content.ReadAsStringAsync();

                        log(" FetchConversionData http response = " + response.StatusCode);
                        PersistentManager.SetPersistData(kGalriNixConversiondataKey, conversionData);

                    }
                    else
                    {
                        string message = "GalriNixTracker:: FetchConversionData - HTTP Status: " + response.StatusCode + " - Reason: " + response.ReasonPhrase;
                        log(message);
                    }

                }

            }
            catch (Exception e)
            {
                log(e.Message);
            }

            return conversionData;
        }

        public IAsyncOperation<string> GetConversionDataAsync()
        {
            // Runs the fetch on the thread pool and exposes it as a WinRT async operation whose
            // result is the conversion JSON text or null.
            return Task.Run(() => GetGalriNixConversionData()).AsAsyncOperation();
        }

        private async Task<string> GetGalriNixConversionData()
        {
            return await fetchConversionData();
        }

        void log(string log)
        {

        }
    }
}
