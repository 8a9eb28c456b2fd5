using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace BraveVio
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(33882112u)]
    [Activatable(33882112u)]
    [Static(typeof(IAFInAppEventTypeStatic), 33882112u)]
    public sealed class AFInAppEventType : IAFInAppEventTypeClass, IStringable
    {
        public extern AFInAppEventType();

        /// <summary>
        /// An achievement was unlocked
        /// </summary>
        public static extern string ACHIEVEMENT_UNLOCKED { get; }

        /// <summary>
        /// Payment info has been added
        /// </summary>
        public static extern string ADD_PAYMENT_INFO { get; }

        /// <summary>
        /// Add to shopping cart (including from wish list)
        /// </summary>
        public static extern string ADD_TO_CART { get; }

        /// <summary>
        /// Added to wish list
        /// </summary>
        public static extern string ADD_TO_WISH_LIST { get; }

        /// <summary>
        /// Sign Up completed
        /// </summary>
        public static extern string COMPLETE_REGISTRATION { get; }

        /// <summary>
        /// View of content
        /// </summary>
        public static extern string CONTENT_VIEW { get; }

        /// <summary>
        /// Event commerce – accepts a mapping parameter of customer segment name or ID you wish to map to the event.
        /// </summary>
        public static extern string CUSTOMER_SEGMENT { get; }

        /// <summary>
        /// Proceeded to checkout
        /// </summary>
        public static extern string INITIATED_CHECKOUT { get; }

        /// <summary>
        /// Invite a friend to take an action in the app
        /// </summary>
        public static extern string INVITE { get; }

        /// <summary>
        /// A level was achieved
        /// </summary>
        public static extern string LEVEL_ACHIEVED { get; }

        /// <summary>
        /// View of a list of content
        /// </summary>
        public static extern string LIST_VIEW { get; }

        /// <summary>
        /// Logged in
        /// </summary>
        public static extern string LOGIN { get; }

        /// <summary>
        /// App was opened from a push notification
        /// </summary>
        public static extern string OPENED_FROM_PUSH_NOTIFICATION { get; }

        /// <summary>
        /// Purchase
        /// </summary>
        public static extern string PURCHASE { get; }

        /// <summary>
        /// Content rating (similar to review)
        /// </summary>
        public static extern string RATE { get; }

        /// <summary>
        /// User re-engaged with the app
        /// </summary>
        public static extern string RE_ENGAGE { get; }

        /// <summary>
        /// Search
        /// </summary>
        public static extern string SEARCH { get; }

        /// <summary>
        /// Also known as "Recommend"
        /// </summary>
        public static extern string SHARE { get; }

        /// <summary>
        /// Used equal to off game interactions.
        /// </summary>
        public static extern string SPENT_CREDIT { get; }

        /// <summary>
        /// Travel booking completed
        /// </summary>
        public static extern string TRAVEL_BOOKING { get; }

        /// <summary>
        /// Tutorial step completed
        /// </summary>
        public static extern string TUTORIAL_COMPLETION { get; }

        /// <summary>
        /// An update operation
        /// </summary>
        public static extern string UPDATE { get; }

        extern string IStringable.ToString();
    }
}
