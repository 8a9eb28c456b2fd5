// Stand-in for the Windows Runtime: this machine's operating system, hardware token and device properties,
// read off the machine where it has them; and the advertising id, an ad service not rebuilt, as when the user turned it off.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.System.Profile
{
    public static class AnalyticsInfo
    {
        public static AnalyticsVersionInfo VersionInfo { get; } = new AnalyticsVersionInfo();
    }

    public sealed class AnalyticsVersionInfo
    {
        /// <summary>
        /// Gives the operating system's description text, where Windows gives a device family name
        /// such as Windows.Desktop.
        /// </summary>
        public string DeviceFamily { get; } = RuntimeInformation.OSDescription;

        // Four 16-bit parts in one number, as InstallInfo.GetOSVersion unpacks them.
        public string DeviceFamilyVersion { get; } = Pack(Environment.OSVersion.Version);

        private static string Pack(Version version)
        {
            return (Part(version.Major) << 48 | Part(version.Minor) << 32 | Part(version.Build) << 16 | Part(version.Revision)).ToString();
        }

        private static ulong Part(int part)
        {
            return (ulong)Math.Max(part, 0) & 0xFFFF;
        }
    }

    public static class HardwareIdentification
    {
        /// <summary>
        /// The nonce is ignored, while Windows uses it in a signed token; the Id here is only a
        /// SHA-256 of the machine id and the package name.
        /// </summary>
        public static HardwareToken GetPackageSpecificToken(IBuffer nonce)
        {
            string machineId = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return new HardwareToken(new ByteBuffer(SHA256.HashData(Encoding.UTF8.GetBytes(machineId + Package.Current.Id.Name))));
        }
    }

    public sealed class HardwareToken
    {
        internal HardwareToken(IBuffer id)
        {
            Id = id;
        }

        public IBuffer Id { get; }
    }
}

namespace Windows.System.UserProfile
{
    public static class AdvertisingManager
    {
        public static string AdvertisingId
        {
            get { return ""; }
        }
    }
}

namespace Windows.Devices.Enumeration.Pnp
{
    public enum PnpObjectType
    {
        DeviceContainer = 2,
    }

    public sealed class PnpObject
    {
        private static readonly Dictionary<string, string> DmiFiles = new Dictionary<string, string>
        {
            { "System.Devices.Manufacturer", "/sys/class/dmi/id/sys_vendor" },
            { "System.Devices.ModelName", "/sys/class/dmi/id/product_name" },
        };

        private PnpObject(IReadOnlyDictionary<string, object> properties)
        {
            Properties = properties;
        }

        public IReadOnlyDictionary<string, object> Properties { get; }

        /// <summary>
        /// The type and id are ignored, unlike Windows, which looks up the given device; each
        /// requested property is read from a Linux DMI file, and a key with no such file, or with a
        /// file that is absent, maps to null.
        /// </summary>
        public static IAsyncOperation<PnpObject> CreateFromIdAsync(PnpObjectType type, string id, IEnumerable<string> requestedProperties)
        {
            return Task.Run(() => new PnpObject(requestedProperties.ToDictionary(key => key, key => (object)Read(key)))).AsAsyncOperation();
        }

        private static string Read(string key)
        {
            string file;
            return DmiFiles.TryGetValue(key, out file) && File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }
    }
}
