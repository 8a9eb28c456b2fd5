/*
 * Windows Runtime static interface for AFInAppEventParameterName. It declares read-only string
 * properties that match the class's static properties one for one, so callers across the metadata
 * boundary reach the parameter keys through that class's static members.
 */
namespace BraveVio
{
    using Windows.Foundation.Metadata;

    /// <summary>
    /// ExclusiveTo binds this interface to AFInAppEventParameterName alone, and the Guid identifies
    /// it in metadata. Adding, removing or reordering members here changes the contract that class
    /// must keep.
    /// </summary>
    [Guid(2866552178u, 47450, 23698, 93, 26, 132, 246, 38, 76, 172, 179)]
    [Version(33882112u)]
    [ExclusiveTo(typeof(AFInAppEventParameterName))]
    internal interface IAFInAppEventParameterNameStatic
    {
        string CLASS { get; }
        string CONTENT_ID { get; }
        string CONTENT_LIST { get; }
        string CONTENT_TYPE { get; }
        string CURRENCY { get; }
        string CUSTOMER_USER_ID { get; }
        string DATE_A { get; }
        string DATE_B { get; }
        string DESCRIPTION { get; }
        string DESTINATION_A { get; }
        string DESTINATION_B { get; }
        string EVENT_END { get; }
        string EVENT_START { get; }
        string LATITUDE { get; }
        string LEVEL { get; }
        string LONGTITUDE { get; }
        string MAX_RATING_VALUE { get; }
        string PARAM_1 { get; }
        string PARAM_10 { get; }
        string PARAM_2 { get; }
        string PARAM_3 { get; }
        string PARAM_4 { get; }
        string PARAM_5 { get; }
        string PARAM_6 { get; }
        string PARAM_7 { get; }
        string PARAM_8 { get; }
        string PARAM_9 { get; }
        string PAYMENT_INFO_AVAILIBLE { get; }
        string PRICE { get; }
        string QUANTITY { get; }
        string RATING_VALUE { get; }
        string RECEIPT_ID { get; }
        string REGSITRATION_METHOD { get; }
        string REVENUE { get; }
        string SCORE { get; }
        string SEARCH_STRING { get; }
        string SUCCESS { get; }
        string VALIDATED { get; }
    }
}
