/*
 * Windows Runtime static interface for AFInAppEventType, declaring as read-only strings the same
 * event-type names the class exposes as static properties.
 */
namespace BraveVio
{
    using Windows.Foundation.Metadata;

    /// <summary>
    /// ExclusiveTo binds this interface to AFInAppEventType, and its Guid identifies it; any member
    /// added here needs a matching static property on that class.
    /// </summary>
    [Guid(1640271727u, 11107, 23765, 64, 28, 176, 131, 79, 183, 190, 82)]
    [Version(33882112u)]
    [ExclusiveTo(typeof(AFInAppEventType))]
    internal interface IAFInAppEventTypeStatic
    {
        string ACHIEVEMENT_UNLOCKED { get; }
        string ADD_PAYMENT_INFO { get; }
        string ADD_TO_CART { get; }
        string ADD_TO_WISH_LIST { get; }
        string COMPLETE_REGISTRATION { get; }
        string CONTENT_VIEW { get; }
        string CUSTOMER_SEGMENT { get; }
        string INITIATED_CHECKOUT { get; }
        string INVITE { get; }
        string LEVEL_ACHIEVED { get; }
        string LIST_VIEW { get; }
        string LOGIN { get; }
        string OPENED_FROM_PUSH_NOTIFICATION { get; }
        string PURCHASE { get; }
        string RATE { get; }
        string RE_ENGAGE { get; }
        string SEARCH { get; }
        string SHARE { get; }
        string SPENT_CREDIT { get; }
        string TRAVEL_BOOKING { get; }
        string TUTORIAL_COMPLETION { get; }
        string UPDATE { get; }
    }
}
