/*
 * Declares the Windows Runtime contract for a tracker class. One interface holds the instance
 * members and another holds the static members. An enum gives the server status codes. The
 * attributes fix each interface's identity and version, and tie both interfaces to that one class.
 */
using System;
using System.Runtime.InteropServices;

namespace BraveVio
{
    [Windows.Foundation.Metadata.Guid(1678979907u, 44142, 21099, 123, 191, 226, 120, 223, 197, 153, 223)]
    [Windows.Foundation.Metadata.Version(33882112u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(GalriNixTracker))]
    internal interface IGalriNixTrackerClass
    {
        string GetGalriNixUID();

        /// <summary>
        /// Campaign id and conversion data come back as asynchronous operations that yield strings,
        /// while GetGalriNixUID returns its string at once.
        /// </summary>
        Windows.Foundation.IAsyncOperation<string> GetCampaignId();

        Windows.Foundation.IAsyncOperation<string> GetConversionDataAsync();

        /// <summary>
        /// The distinct Overload names let both isStopTracking members, one reading a bool and one
        /// taking a flag, share one name in metadata.
        /// </summary>
        [Windows.Foundation.Metadata.Overload("isStopTracking1")]
        bool isStopTracking();

        [Windows.Foundation.Metadata.Overload("isStopTracking2")]
        void isStopTracking([In] bool flag);

        void TrackAppLaunch();

        void TrackAppLaunchAsync([In] Callback callback);
    }

    [Windows.Foundation.Metadata.Guid(2480885824u, 54031, 24365, 78, 191, 199, 229, 144, 156, 168, 62)]
    [Windows.Foundation.Metadata.Version(33882112u)]
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(GalriNixTracker))]
    internal interface IGalriNixTrackerStatic
    {
        string kGalriNixCampaignId { get;  }
        string kGalriNixUID { get;  }
        string kConversionServerUrl { get;  }
        string kInAppEventUrl { get;  }
        string kServerUrl { get;  }

        global::BraveVio.GalriNixTracker GetGalriNixTracker();
    }

    [Windows.Foundation.Metadata.Version(33882112u)]
    public enum ServerStatusCode
    {
        /// <summary>
        /// The explicit values keep SUCCESS at zero and FAIL at one.
        /// </summary>
        SUCCESS = 0,
        FAIL = 1,
    };

}
