/*
 * Collects package, locale, install-date, OS and device details into a string-keyed dictionary
 * whose keys are the backend parameter names declared as constants here. GetInstallInfo first runs
 * GetAsyncParams, which looks up the device model and manufacturer in a Plug and Play device
 * container and stores them in the shared static fields. It then reads those fields while filling
 * the dictionary. The other values come straight from Package.Current, the current UI culture and
 * AnalyticsInfo, with small helpers turning versions and architectures into text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Devices.Enumeration.Pnp;
using Windows.System;
using Windows.System.Profile;

namespace BraveVio
{
    internal class InstallInfo
    {
        /// <summary>
        /// Set by GetAsyncParams and null until a lookup finishes. Being static, it keeps the last
        /// value between calls, and a lookup that finishes after GetInstallInfo stops waiting still
        /// writes it later.
        /// </summary>
        public static string model;

        public static string manufacturer;

        private const string ItemNameKey = "System.ItemNameDisplay";

        private const string ModelNameKey = "System.Devices.ModelName";

        private const string ManufacturerKey = "System.Devices.Manufacturer";

        /// <summary>
        /// Fixed device-container id that GetDeviceInfoAsync queries for both model and
        /// manufacturer.
        /// </summary>
        private const string SystemContainerID = "{00000000-0000-0000-FFFF-FFFFFFFFFFFF}";

        // Values expected on the backend

        public const string ManufacturerParam = "brand";

        public const string ModelParam = "model";

        public const string LocaleParam = "locale";

        public const string InstallDateParam = "install_date";

        public const string Architecture = "architecture";

        public const string PackageName = "package_name";

        public const string BuildVersion = "build_version";

        public const string Publisher = "wp_publisher";

        public const string PublisherId = "wp_publisher_id";

        public const string FullName = "full_name";

        public const string FamilyName = "family_name";

        public const string ResourceId = "resource_id";

        public const string DeviceOSVersion = "os_version";

        public const string DevicePlatform = "plarform";


        public static Dictionary<String, Object> GetInstallInfo()
        {
            // Waits at most about 250 ms for the device lookup; if it takes longer, the dictionary
            // gets whatever model and manufacturer are already stored, null on the first call. An
            // exception from the lookup faults only the inner task, and waiting on the task from
            // WhenAny does not rethrow it.
            Task.WhenAny(Task.Run(() => 
            { 
                GetAsyncParams().Wait(250);
            })).Wait();

            Dictionary<String, Object> ioInfo = new Dictionary<String, Object>();

            var pid = Package.Current.Id;
            ioInfo.Add(Architecture, architectureString(pid.Architecture));
            ioInfo.Add(PackageName, pid.Name);
            ioInfo.Add(BuildVersion, versionString(pid.Version));

            ioInfo.Add(PublisherId, pid.PublisherId);
            ioInfo.Add(LocaleParam, System.Globalization.CultureInfo.CurrentUICulture.Name);
            ioInfo.Add(InstallDateParam, GetInstallDate());
            ioInfo.Add(Publisher, pid.Publisher);
            ioInfo.Add(FullName, pid.FullName);
            ioInfo.Add(FamilyName, pid.FamilyName);
            ioInfo.Add(ResourceId, pid.ResourceId);

            ioInfo.Add(DevicePlatform, AnalyticsInfo.VersionInfo.DeviceFamily);
            ioInfo.Add(ManufacturerParam, manufacturer);
            ioInfo.Add(ModelParam, model);
            // GetOSVersion parses text with ulong.Parse, so a non-numeric DeviceFamilyVersion
            // would throw out of this method.
            ioInfo.Add(DeviceOSVersion, GetOSVersion());

            return ioInfo;
        }


        public static async Task GetAsyncParams()
        {
            model = await GetDeviceModelAsync();

            manufacturer = await GetDeviceManufacturerAsync();
        }

        public static String GetInstallDate()
        {
            // The "u" format renders the install time converted to UTC as yyyy-MM-dd HH:mm:ssZ.
            return Package.Current.InstalledDate.ToString("u");
        }

        public static Task<string> GetDeviceManufacturerAsync()
        {
            return GetDeviceInfoAsync(ManufacturerKey);
        }

        public static Task<string> GetDeviceModelAsync()
        {
            return GetDeviceInfoAsync(ModelNameKey);
        }

        private static async Task<string> GetDeviceInfoAsync(string propertyKey)
        {
            // Requests only the one property key and then casts its value to string; a null
            // property value comes back as null.
            PnpObject deviceObject = await PnpObject.CreateFromIdAsync(PnpObjectType.DeviceContainer, SystemContainerID, new string[] { propertyKey });

            string propertyValue = (string)deviceObject.Properties[propertyKey];

            return propertyValue;
        }

        private static string versionString(PackageVersion version)
        {
            return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }

        private static string GetOSVersion()
        {
            // DeviceFamilyVersion is a decimal number packing four 16-bit fields. For example,
            // (10<<48)|(19041<<16)|1 splits into 10, 0, 19041 and 1, giving "10.0.19041.1".
            ulong version = ulong.Parse(AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
            ulong major = (version & 0xFFFF000000000000L) >> 48;
            ulong minor = (version & 0x0000FFFF00000000L) >> 32;
            ulong build = (version & 0x00000000FFFF0000L) >> 16;
            ulong revision = (version & 0x000000000000FFFFL);

            return string.Format("{0}.{1}.{2}.{3}", major, minor, build, revision);
        }

        private static String architectureString(ProcessorArchitecture architecture)
        {
            switch (architecture)
            {
            case ProcessorArchitecture.X86:
                return "x86";
            case ProcessorArchitecture.Arm:
                return "arm";
            case ProcessorArchitecture.X64:
                return "x64";
            case ProcessorArchitecture.Neutral:
                return "neutral";
            case ProcessorArchitecture.Unknown:
                return "unknown";
            default:
                // Any architecture not listed above, such as Arm64, is reported as "???".
                return "???";
            }
        }
    }
}
