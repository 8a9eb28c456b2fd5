/*
 * Wraps a singleton tracker behind static methods. init stores the app id and key. onStartSession
 * sets the customer user id and records a launch. getConversionDataSync blocks on the tracker's
 * async conversion data. The event methods build value dictionaries for TrackEvent. One static
 * flag records a failure in init, onStartSession or the conversion fetch, and while it is set the
 * event and purchase methods return without tracking.
 */
using System;
using BraveVio;
using System.Collections.Generic;
namespace GalriNixRuntimeComponent
{
    public sealed class GalriNixRC
    {
        /// <summary>
        /// Set when init, onStartSession or getConversionDataSync catches an exception, or when no
        /// tracker is found; read by the three tracking methods to skip work.
        /// </summary>
        private static bool AF_ERROR_DETECTED;

        public static void init(string appId, string key)
        {
            try
            {
                // Cleared before trying, so a successful retry re-enables event tracking.
                AF_ERROR_DETECTED = false;
                GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
                galrinix.appId = appId;
                galrinix.devKey = key;
            }
            catch (Exception)
            {
                AF_ERROR_DETECTED = true;
            }
        }
        public static void onStartSession(string customerUserId)
        {
            try
            {
                AF_ERROR_DETECTED = false;
                GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
                galrinix.customerUserId = customerUserId;
                // The customer id is assigned before the launch is recorded.
                galrinix.TrackAppLaunch();
            }
            catch (Exception)
            {
                AF_ERROR_DETECTED = true;
            }
        }
        public static string getConversionDataSync()
        {
            try
            {
                // Runs the async fetch on the thread pool and waits on it, giving callers a
                // blocking method that returns a plain string.
                var task = System.Threading.Tasks.Task.Run(async () =>
                {
                    GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
                    if (galrinix != null)
                    {
                        string conversionData = await galrinix.GetConversionDataAsync();
                        if (conversionData != null)
                        {
                            return conversionData;
                        }
                    }
                    // OR-assigned, so a null conversion result leaves any earlier error state
                    // unchanged and only a missing tracker sets it.
                    AF_ERROR_DETECTED |= galrinix == null;
                    return "";
                });
                // A fault inside the task surfaces here as an exception, which the catch below
                // turns into the error flag and an empty string.
                task.Wait();
                return task.Result;
            }
            catch (Exception)
            {
                AF_ERROR_DETECTED = true;
            }
            return "";
        }
        public static void sendTrackingWithEvent(string eventID, string param1, string param2)
        {
            if (AF_ERROR_DETECTED)
            {
                return;
            }

            GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
            IDictionary<string, object> eventValues = null;
            // param2 is only read when param1 is non-empty; for example, param1 "" and param2 "x"
            // send the event with null values.
            if (param1.Length != 0)
            {
                eventValues = new Dictionary<string, object>();
                eventValues.Add(AFInAppEventParameterName.PARAM_1, param1);
                if (param2.Length != 0)
                {
                    eventValues.Add(AFInAppEventParameterName.PARAM_2, param2);
                }
            }
            galrinix.TrackEvent(eventID, eventValues);
        }
        public static void sendTrackingWithEvent(string eventID, IReadOnlyDictionary<string, string> properties)
        {
            if (AF_ERROR_DETECTED)
            {
                return;
            }

            GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
            IDictionary<string, object> eventValues = null;
            // An empty dictionary sends null rather than an empty value set, as the two-string
            // overload does.
            if (properties.Count != 0)
            {
                eventValues = new Dictionary<string, object>();
                foreach (KeyValuePair<string, string> entry in properties)
                {
                    eventValues.Add(entry.Key, entry.Value);
                }
            }
            galrinix.TrackEvent(eventID, eventValues);
        }
        public static void validateAndTrackInApp(string productId, string price, string currency, string transactionId, string receiptDataStr, string signature)
        {

            if (AF_ERROR_DETECTED)
            {
                return;
            }
            // UWP Platform not supported server side validation
            GalriNixTracker galrinix = GalriNixTracker.GetGalriNixTracker();
            // The purchase is reported as a PURCHASE event carrying only the product id, price and
            // currency.
            IDictionary<string, object> eventValues = new Dictionary<string, object>();
            eventValues.Add(AFInAppEventParameterName.CONTENT_ID, productId);
            eventValues.Add(AFInAppEventParameterName.REVENUE, price);
            eventValues.Add(AFInAppEventParameterName.CURRENCY, currency);
            galrinix.TrackEvent(AFInAppEventType.PURCHASE, eventValues);
            return;
        }
    }
}
