/*
 * Static helpers for timestamps, a per-package hardware token and network details read through
 * Windows.Networking.Connectivity. getNetworkInfo and GetNetworkType both start from the current
 * internet connection profile and return null or NetworkType.None when there is none or a call
 * throws. GetConnectionProfile builds a multi-line text report from its own profile and
 * connectivity lines, then appends the output of GetConnectionCostInfo and GetDataPlanStatusInfo.
 * The helpers keep no state of their own.
 */
using System;
using System.Linq;
using Windows.Networking;
using Windows.Networking.Connectivity;
using Windows.Storage.Streams;
using Windows.System.Profile;

namespace BraveVio
{
    class Utils {
        public static long getCurrentTimeStamp() {
            // Milliseconds since the Unix epoch in UTC. Integer division drops partial
            // milliseconds, so 15,000 ticks (1.5 ms) yields 1.
            return (DateTime.UtcNow.Ticks - DateTime.UnixEpoch.Ticks) / TimeSpan.TicksPerMillisecond;
        }

        public static String GetHardwareId()
        {
            try
            {
                // The token is specific to this app package on this hardware; passing null
                // supplies no nonce.
                IBuffer deviceIDBuffer = HardwareIdentification.GetPackageSpecificToken(null).Id;
                DataReader dataReader = DataReader.FromBuffer(deviceIDBuffer);
                byte[] bytes = new byte[deviceIDBuffer.Length];
                dataReader.ReadBytes(bytes);
                // BitConverter writes uppercase hex pairs joined by hyphens, so bytes 0x0A and
                // 0xFF become "0A-FF".
                String hardwareID = BitConverter.ToString(bytes);
                return hardwareID;
            }
            catch (Exception e)
            {
                // On failure the exception message is returned in place of an id, so callers get a
                // string either way.
                return e.Message;
            }
        }

        public static String getNetworkInfo() {
            try
            {
                // Without an internet profile the method skips the search and falls through to
                // null.
                ConnectionProfile icp = NetworkInformation.GetInternetConnectionProfile();
                if (icp != null && icp.NetworkAdapter != null)
                {
                    // Picks the first host name bound to the same adapter as the internet profile,
                    // matched by NetworkAdapterId.
                    HostName hostname =
                            NetworkInformation.GetHostNames()
                                .FirstOrDefault(
                                    hn =>
                                    hn.IPInformation != null && hn.IPInformation.NetworkAdapter != null
                                            && hn.IPInformation.NetworkAdapter.NetworkAdapterId
                                                    == icp.NetworkAdapter.NetworkAdapterId);

                    if (hostname != null)
                    {
                        // the ip address
                        return hostname.CanonicalName;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when there is no internet profile or adapter, no matching host name, or any
            // exception.
            return null;
        }

        public static Utils.NetworkType GetNetworkType()
        {
            // Starts as None, which is also the result for adapter types other than the ones
            // checked below.
            Utils.NetworkType networkType = Utils.NetworkType.None;

            try
            {
                ConnectionProfile internetConnectionProfile = NetworkInformation.GetInternetConnectionProfile();

                if (internetConnectionProfile == null)
                {
                    networkType = Utils.NetworkType.None;
                    return networkType;
                }

                // If NetworkAdapter is null this line throws, and the catch below turns that into
                // None.
                uint iana = internetConnectionProfile.NetworkAdapter.IanaInterfaceType;

                // Type 6, Ethernet in the IANA ifType registry, is grouped with 71 under Wifi.
                if (iana == 71 || iana == 6) // iana-network-types 71 WIFI
                {
                    networkType = Utils.NetworkType.Wifi;
                }
                else if (iana == 243 || iana == 244) // iana-network-types 243 244 Mobile Broadband GSM / 3G
                {
                    networkType = Utils.NetworkType.Cellular;
                }
            }
            catch (Exception)
            {
                networkType = Utils.NetworkType.None;
            }

            return networkType;
        }

        private static string GetConnectionProfile(ConnectionProfile connectionProfile)
        {
            // A null profile yields an empty string rather than a report.
            string strDescription = string.Empty;

            if (connectionProfile != null)
            {
                // Every line of the report ends with "\n", so the result reads as multi-line text.
                strDescription = "Profile Name : " + connectionProfile.ProfileName + "\n";

                NetworkConnectivityLevel connectivityLevel = connectionProfile.GetNetworkConnectivityLevel();

                switch (connectivityLevel)
                {
                    case NetworkConnectivityLevel.None:
                        strDescription += "Connectivity Level : None\n";
                        break;
                    case NetworkConnectivityLevel.LocalAccess:
                        strDescription += "Connectivity Level : Local Access\n";
                        break;
                    case NetworkConnectivityLevel.ConstrainedInternetAccess:
                        strDescription += "Connectivity Level : Constrained Internet Access\n";
                        break;
                    case NetworkConnectivityLevel.InternetAccess:
                        strDescription += "Connectivity Level : Internet Access\n";
                        break;

                }

                DomainConnectivityLevel domainConnectivityLevel = connectionProfile.GetDomainConnectivityLevel();
                switch (domainConnectivityLevel)
                {
                    case DomainConnectivityLevel.None:
                        strDescription += "Domain Connectivity Level : None\n";
                        break;
                    case DomainConnectivityLevel.Unauthenticated:
                        strDescription += "Domain Connectivity Level : Unauthenticated\n";
                        break;
                    case DomainConnectivityLevel.Authenticated:
                        strDescription += "Domain Connectivity Level : Authenticated\n";
                        break;
                }

                // The cost and data-plan sections follow the connectivity lines, each starting
                // with its own header.
                ConnectionCost connectionCost = connectionProfile.GetConnectionCost();

                strDescription += GetConnectionCostInfo(connectionCost);

                // GetDataPlanStatusInfo handles a null data plan by writing only its header and a
                // not-available line.
                DataPlanStatus dataplanStatus = connectionProfile.GetDataPlanStatus();

                strDescription += GetDataPlanStatusInfo(dataplanStatus);

            }

            return strDescription;
        }

        private static string GetConnectionCostInfo(ConnectionCost connectionCost)
        {
            // The header is written even when cost data is missing.
            string strDescription = string.Empty;

            // Connection cost information
            strDescription += "Connection Cost Information: \n";
            strDescription += "====================\n";

            if (connectionCost == null)
            {
                strDescription += "Connection Cost not available\n";
                return strDescription;
            }

            // Each branch adds the cost label without a newline, and the shared newline below ends
            // that line.
            if (connectionCost.NetworkCostType == NetworkCostType.Unrestricted)
            {
                strDescription += "Cost: Unrestricted";
            }
            else if (connectionCost.NetworkCostType == NetworkCostType.Fixed)
            {
                strDescription += "Cost: Fixed";
            }
            else if (connectionCost.NetworkCostType == NetworkCostType.Variable)
            {
                strDescription += "Cost: Variable";
            }
            else if (connectionCost.NetworkCostType == NetworkCostType.Unknown)
            {
                strDescription += "Cost: Unknown";
            }
            else
            {
                // Reached only if NetworkCostType holds a value outside the four named ones.
                strDescription += "Cost: Error";
            }

            strDescription += "\n";

            // Boolean flags print as True or False through ToString.
            strDescription += "Roaming: " + connectionCost.Roaming.ToString() + "\n";
            strDescription += "Over Data Limit: " + connectionCost.OverDataLimit.ToString() + "\n";
            strDescription += "Approaching Data Limit : " + connectionCost.ApproachingDataLimit.ToString() + "\n";

            return strDescription;
        }

        internal static

        string GetTimestamp(DateTime now) {

            // The format gives 18 digits: year, month, day and 24-hour time, then four fractional
            // digits in ten-thousandths of a second. The time is in whatever kind, local or UTC,
            // the caller passes.
            return now.ToString("yyyyMMddHHmmssffff");
        }

        private static string GetDataPlanStatusInfo(DataPlanStatus dataPlan)
        {
            string strDescription = string.Empty;

            // Assigned rather than appended, so the report always begins with this header.
            strDescription = "Dataplan Status Information:\n";
            strDescription += "====================\n";

            if (dataPlan == null)
            {
                strDescription += "Dataplan Status not available\n";
                return strDescription;
            }

            // Each nullable field below prints its value when present and "Not Defined" otherwise;
            // the usage branch also adds LastSyncTime.
            if (dataPlan.DataPlanUsage != null)
            {
                strDescription += "Usage In Megabytes : " + dataPlan.DataPlanUsage.MegabytesUsed + "\n";
                strDescription += "Last Sync Time : " + dataPlan.DataPlanUsage.LastSyncTime + "\n";
            }
            else
            {
                strDescription += "Usage In Megabytes : Not Defined\n";
            }

            if (dataPlan.InboundBitsPerSecond != null)
            {
                strDescription += "InboundBitsPerSecond : " + dataPlan.InboundBitsPerSecond + "\n";
            }
            else
            {
                strDescription += "InboundBitsPerSecond : Not Defined\n";
            }

            if (dataPlan.OutboundBitsPerSecond != null)
            {
                strDescription += "OutboundBitsPerSecond : " + dataPlan.OutboundBitsPerSecond + "\n";
            }
            else
            {
                strDescription += "OutboundBitsPerSecond : Not Defined\n";
            }

            if (dataPlan.DataLimitInMegabytes != null)
            {
                strDescription += "DataLimitInMegabytes : " + dataPlan.DataLimitInMegabytes + "\n";
            }
            else
            {
                strDescription += "DataLimitInMegabytes : Not Defined\n";
            }

            if (dataPlan.NextBillingCycle != null)
            {
                strDescription += "NextBillingCycle : " + dataPlan.NextBillingCycle + "\n";
            }
            else
            {
                strDescription += "NextBillingCycle : Not Defined\n";
            }

            if (dataPlan.MaxTransferSizeInMegabytes != null)
            {
                strDescription += "MaxTransferSizeInMegabytes : " + dataPlan.MaxTransferSizeInMegabytes + "\n";
            }
            else
            {
                strDescription += "MaxTransferSizeInMegabytes : Not Defined\n";
            }

            return strDescription;
        }

        /// <summary>
        /// Coarse connection kind returned by GetNetworkType; None covers no connection, failures
        /// and unmatched adapter types.
        /// </summary>
        public enum NetworkType
        {
            None,
            Wifi,
            Cellular
        }
    }
}
