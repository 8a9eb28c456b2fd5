// Stand-in for the Windows Runtime: the internet connection profile, read off this machine's first network interface
// that is up and is not loopback. The members that only Utils' unused helpers name stay plain.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Windows.Networking;

namespace Windows.Networking
{
    public sealed class HostName
    {
        public Connectivity.IPInformation IPInformation { get; }

        public string CanonicalName { get; }
    }
}

namespace Windows.Networking.Connectivity
{
    public static class NetworkInformation
    {
        public static ConnectionProfile GetInternetConnectionProfile()
        {
            // Windows picks the profile that carries the internet connection; this stub takes the
            // first adapter that is up and not loopback, whatever its reach.
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(
                nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            // NetworkInterfaceType's numbers are IANA's interface types.
            return adapter == null ? null : new ConnectionProfile(new NetworkAdapter((uint)adapter.NetworkInterfaceType));
        }

        public static IReadOnlyList<HostName> GetHostNames()
        {
            // Always empty in this stub, whereas Windows lists the machine's host names.
            return new HostName[0];
        }
    }

    public sealed class ConnectionProfile
    {
        internal ConnectionProfile(NetworkAdapter adapter)
        {
            NetworkAdapter = adapter;
        }

        public NetworkAdapter NetworkAdapter { get; }

        public string ProfileName { get; }

        public NetworkConnectivityLevel GetNetworkConnectivityLevel()
        {
            // Always None in this stub, unlike Windows, which reports the profile's actual
            // connectivity level.
            return NetworkConnectivityLevel.None;
        }

        public DomainConnectivityLevel GetDomainConnectivityLevel()
        {
            return DomainConnectivityLevel.None;
        }

        public ConnectionCost GetConnectionCost()
        {
            // Null in this stub, where Windows returns a cost object for the profile.
            return null;
        }

        public DataPlanStatus GetDataPlanStatus()
        {
            return null;
        }
    }

    public sealed class NetworkAdapter
    {
        internal NetworkAdapter(uint ianaInterfaceType)
        {
            IanaInterfaceType = ianaInterfaceType;
        }

        public uint IanaInterfaceType { get; }

        public Guid NetworkAdapterId { get; }
    }

    public sealed class IPInformation
    {
        public NetworkAdapter NetworkAdapter { get; }
    }

    public enum NetworkConnectivityLevel
    {
        None,
        LocalAccess,
        ConstrainedInternetAccess,
        InternetAccess,
    }

    public enum DomainConnectivityLevel
    {
        None,
        Unauthenticated,
        Authenticated,
    }

    public enum NetworkCostType
    {
        Unknown,
        Unrestricted,
        Fixed,
        Variable,
    }

    public sealed class ConnectionCost
    {
        public NetworkCostType NetworkCostType { get; }

        public bool Roaming { get; }

        public bool OverDataLimit { get; }

        public bool ApproachingDataLimit { get; }
    }

    public sealed class DataPlanStatus
    {
        public DataPlanUsage DataPlanUsage { get; }

        public ulong? InboundBitsPerSecond { get; }

        public ulong? OutboundBitsPerSecond { get; }

        public uint? DataLimitInMegabytes { get; }

        public DateTimeOffset? NextBillingCycle { get; }

        public uint? MaxTransferSizeInMegabytes { get; }
    }

    public sealed class DataPlanUsage
    {
        public uint MegabytesUsed { get; }

        public DateTimeOffset LastSyncTime { get; }
    }
}
