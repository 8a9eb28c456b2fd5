using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace BraveVio
{
    /// <summary>
    /// WinRT class whose static string properties are the event names to pass as eventName to
    /// GalriNixTracker.TrackEvent or TrackEventAsync. The server receives the strings exactly as
    /// written, so renaming a property is harmless but editing a value changes the event name.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(33882112u)]
    [Activatable(33882112u)]
    [Static(typeof(IAFInAppEventTypeStatic), 33882112u)]
    public sealed class AFInAppEventType : IAFInAppEventTypeClass, IStringable
    {
        /// <summary>
        /// The public parameterless constructor backs the Activatable attribute. Instances hold no
        /// state.
        /// </summary>
        public AFInAppEventType()
        {
        }

        /// <summary>
        /// An achievement was unlocked
        /// </summary>
        public static string ACHIEVEMENT_UNLOCKED { get; }
            = "af_achievement_unlocked";

        /// <summary>
        /// Payment info has been added
        /// </summary>
        public static string ADD_PAYMENT_INFO { get; }
            = "af_add_payment_info";

        /// <summary>
        /// Add to shopping cart (including from wish list)
        /// </summary>
        public static string ADD_TO_CART { get; }
            = "af_add_to_cart";

        /// <summary>
        /// Added to wish list
        /// </summary>
        public static string ADD_TO_WISH_LIST { get; }
            = "af_add_to_wish_list";

        /// <summary>
        /// Sign Up completed
        /// </summary>
        public static string COMPLETE_REGISTRATION { get; }
            = "af_complete_registration";

        /// <summary>
        /// View of content
        /// </summary>
        public static string CONTENT_VIEW { get; }
            = "af_content_view";

        /// <summary>
        /// Event commerce – accepts a mapping parameter of customer segment name or ID you wish to map to the event.
        /// </summary>
        public static string CUSTOMER_SEGMENT { get; }
            = "af_customer_segment";

        /// <summary>
        /// Proceeded to checkout
        /// </summary>
        public static string INITIATED_CHECKOUT { get; }
            = "af_initiated_checkout";

        /// <summary>
        /// Invite a friend to take an action in the app
        /// </summary>
        public static string INVITE { get; }
            = "af_invite";

        /// <summary>
        /// A level was achieved
        /// </summary>
        public static string LEVEL_ACHIEVED { get; }
            = "af_level_achieved";

        /// <summary>
        /// View of a list of content
        /// </summary>
        public static string LIST_VIEW { get; }
            = "af_list_view";

        /// <summary>
        /// Logged in
        /// </summary>
        public static string LOGIN { get; }
            = "af_login";

        /// <summary>
        /// App was opened from a push notification
        /// </summary>
        public static string OPENED_FROM_PUSH_NOTIFICATION { get; }
            = "af_opened_from_push_notification";

        /// <summary>
        /// Purchase
        /// </summary>
        public static string PURCHASE { get; }
            = "af_purchase";

        /// <summary>
        /// Content rating (similar to review)
        /// </summary>
        public static string RATE { get; }
            = "af_rate";

        /// <summary>
        /// User re-engaged with the app
        /// </summary>
        public static string RE_ENGAGE { get; }
            = "af_re_engage";

        /// <summary>
        /// Search
        /// </summary>
        public static string SEARCH { get; }
            = "af_search";

        /// <summary>
        /// Also known as "Recommend"
        /// </summary>
        public static string SHARE { get; }
            = "af_share";

        /// <summary>
        /// Used equal to off game interactions.
        /// </summary>
        public static string SPENT_CREDIT { get; }
            = "af_spent_credit";

        /// <summary>
        /// Travel booking completed
        /// </summary>
        public static string TRAVEL_BOOKING { get; }
            = "af_travel_booking";

        /// <summary>
        /// Tutorial step completed
        /// </summary>
        public static string TUTORIAL_COMPLETION { get; }
            = "af_tutorial_completion";

        /// <summary>
        /// An update operation
        /// </summary>
        public static string UPDATE { get; }
            = "af_update";

        /// <summary>
        /// Explicit IStringable implementation, visible to WinRT callers only. Every instance
        /// returns the type's full name.
        /// </summary>
        string IStringable.ToString()
        {
            return typeof(AFInAppEventType).FullName;
        }
    }
}
