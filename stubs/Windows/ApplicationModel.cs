// Stand-in for the Windows Runtime: the running app's package identity, read off the entry assembly and the process.
using System;
using System.IO;
using Assembly = System.Reflection.Assembly;
using AssemblyName = System.Reflection.AssemblyName;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Windows.System;

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        public static Package Current { get; } = new Package();

        public PackageId Id { get; } = new PackageId();

        /// <summary>
        /// The installation date here is the entry assembly's last write time, not the date Windows
        /// recorded when it installed the package.
        /// </summary>
        public DateTimeOffset InstalledDate { get; } = File.GetLastWriteTimeUtc(Assembly.GetEntryAssembly().Location);
    }

    public sealed class PackageId
    {
        internal PackageId()
        {
            AssemblyName entry = Assembly.GetEntryAssembly().GetName();
            Name = entry.Name;
            Version = new PackageVersion
            {
                Major = (ushort)entry.Version.Major,
                Minor = (ushort)entry.Version.Minor,
                Build = (ushort)entry.Version.Build,
                Revision = (ushort)entry.Version.Revision,
            };
            ProcessorArchitecture architecture;
            // An Arm64 process gets Unknown here because this enum has no Arm64 member, unlike the
            // Windows enum, which has one.
            Architecture = Enum.TryParse(RuntimeInformation.ProcessArchitecture.ToString(), out architecture) ? architecture : ProcessorArchitecture.Unknown;
            // The publisher is built from the assembly name, whereas Windows takes it from the
            // package manifest.
            Publisher = "CN=" + Name;
            PublisherId = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Publisher))).Substring(0, 13).ToLowerInvariant();
            ResourceId = "";
            FullName = string.Join("_", Name, entry.Version, Architecture.ToString().ToLowerInvariant(), ResourceId, PublisherId);
            FamilyName = Name + "_" + PublisherId;
        }

        public string Name { get; }

        public PackageVersion Version { get; }

        public ProcessorArchitecture Architecture { get; }

        public string Publisher { get; }

        public string PublisherId { get; }

        public string FullName { get; }

        public string FamilyName { get; }

        public string ResourceId { get; }
    }

    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }
}

namespace Windows.System
{
    public enum ProcessorArchitecture
    {
        X86 = 0,
        Arm = 5,
        X64 = 9,
        Neutral = 11,
        Unknown = 65535,
    }
}
