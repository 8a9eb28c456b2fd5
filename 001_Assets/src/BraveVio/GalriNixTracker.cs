using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace BraveVio
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(33882112u)]
    [Static(typeof(IGalriNixTrackerStatic), 33882112u)]
    public sealed class GalriNixTracker : IGalriNixTrackerClass, IStringable
    {
        public static extern string kGalriNixCampaignId { get; }

        public static extern string kGalriNixUID { get; }

        public static extern string kConversionServerUrl { get; }

        public static extern string kInAppEventUrl { get; }

        public static extern string kServerUrl { get; }

        public static extern GalriNixTracker GetGalriNixTracker();

        public extern string GetGalriNixUID();

        public extern IAsyncOperation<string> GetCampaignId();

        public extern IAsyncOperation<string> GetConversionDataAsync();

        [Overload("isStopTracking1")]
        public extern bool isStopTracking();

        [Overload("isStopTracking2")]
        public extern void isStopTracking([In] bool flag);

        public extern void TrackAppLaunch();

        public extern void TrackAppLaunchAsync([In] Callback callback);

        extern string IStringable.ToString();
    }
}
