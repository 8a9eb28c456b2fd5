/*
 * Reads and writes string and counter values in the app's local settings, and
 * IncrementLaunchCounter also stamps firstLaunchDate the first time it runs.
 */
using System;
using Windows.Storage;

namespace BraveVio
{
    class PersistentManager
    {
        /// <summary>
        /// Returns 0 when launchesCounter has never been stored.
        /// </summary>
        public static long GetCurrentCounter() {
            long counter = 0;
            Object counterID = ApplicationData.Current.LocalSettings.Values["launchesCounter"];
            if (counterID != null) { 
                counter = Convert.ToInt64(counterID);
            }
            return counter;
        }

        public static long IncrementLaunchCounter() {
            long counter = 0;
            ApplicationDataContainer appData = ApplicationData.Current.LocalSettings;
            Object counterID = appData.Values["launchesCounter"];
            if (counterID != null) { 
                counter = Convert.ToInt64(counterID);
            } else {
                // An absent counter marks the first launch, so the date in milliseconds since the
                // Unix epoch is written once. A stored 4 becomes 5 without touching this date.
                SetPersistData("firstLaunchDate", Utils.getCurrentTimeStamp().ToString());
            }
            counter++;
            appData.Values["launchesCounter"] = counter;
            return counter;
        }

        public static string GetPersistData(string key) {
            String ret = null;
            Object value = ApplicationData.Current.LocalSettings.Values[key];
            if (value != null)
            {
                ret = value.ToString();
            }
            // Null when the key is missing; otherwise the stored value's text.
            return ret;
        }

        public static void SetPersistData(string key, string value) {
            // A null key or value is ignored rather than removing the entry.
            if (key != null && value != null) {
                ApplicationDataContainer appData = ApplicationData.Current.LocalSettings;
                appData.Values[key] = value;
            }
        }
    }
}
