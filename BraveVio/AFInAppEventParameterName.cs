using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace BraveVio
{
    /// <summary>
    /// WinRT class whose static string properties are the parameter keys for in-app event values.
    /// The backend matches these strings literally, so changing any value, even its spelling,
    /// changes the key it receives. Agile marshaling and ThreadingModel.Both let callers use the
    /// class from any apartment without a proxy.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(33882112u)]
    [Activatable(33882112u)]
    [Static(typeof(IAFInAppEventParameterNameStatic), 33882112u)]
    public sealed class AFInAppEventParameterName : IAFInAppEventParameterNameClass, IStringable
    {
        /// <summary>
        /// The public parameterless constructor backs the Activatable attribute. Instances carry no
        /// state; all data lives in the static properties, which are exposed through
        /// IAFInAppEventParameterNameStatic as the Static attribute declares.
        /// </summary>
        public AFInAppEventParameterName()
        {
        }

        /// <summary>
        /// Class of inappropriate or offensive content
        /// </summary>
        public static string CLASS { get; }
            = "af_class";

        /// <summary>
        /// ID of the purchased or viewed content
        /// </summary>
        public static string CONTENT_ID { get; }
            = "af_content_id";

        /// <summary>
        /// List of IDs of the purchased or viewed content
        /// </summary>
        public static string CONTENT_LIST { get; }
            = "af_content_list";

        /// <summary>
        /// Category of the purchased or viewed content
        /// </summary>
        public static string CONTENT_TYPE { get; }
            = "af_content_type";

        /// <summary>
        /// Currency of the purchase or items in the cart
        /// </summary>
        public static string CURRENCY { get; }
            = "af_currency";

        /// <summary>
        /// The player ID in your app
        /// </summary>
        public static string CUSTOMER_USER_ID { get; }
            = "af_customer_user_id";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string DATE_A { get; }
            = "af_date_a";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string DATE_B { get; }
            = "af_date_b";

        /// <summary>
        /// Description of the opened ticket
        /// </summary>
        public static string DESCRIPTION { get; }
            = "af_description";

        /// <summary>
        /// Destination of the hotel
        /// </summary>
        public static string DESTINATION_A { get; }
            = "af_destination_a";

        /// <summary>
        /// Destination of the taxi
        /// </summary>
        public static string DESTINATION_B { get; }
            = "af_destination_b";

        /// <summary>
        /// End date of the event
        /// </summary>
        public static string EVENT_END { get; }
            = "af_event_end";

        /// <summary>
        /// Start date of event
        /// </summary>
        public static string EVENT_START { get; }
            = "af_event_start";

        /// <summary>
        /// Latitude (geographic coordinate)
        /// </summary>
        public static string LATITUDE { get; }
            = "af_latitude";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string LEVEL { get; }
            = "af_level";

        /// <summary>
        /// Longtitude (geographic coordinate)
        /// </summary>
        public static string LONGTITUDE { get; }
            = "af_longtitude";

        /// <summary>
        /// Max rating value
        /// </summary>
        public static string MAX_RATING_VALUE { get; }
            = "af_max_rating_value";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_1 { get; }
            = "af_param_1";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_10 { get; }
            = "af_param_10";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_2 { get; }
            = "af_param_2";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_3 { get; }
            = "af_param_3";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_4 { get; }
            = "af_param_4";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_5 { get; }
            = "af_param_5";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_6 { get; }
            = "af_param_6";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_7 { get; }
            = "af_param_7";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_8 { get; }
            = "af_param_8";

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static string PARAM_9 { get; }
            = "af_param_9";

        /// <summary>
        /// Is payment info available 
        /// </summary>
        public static string PAYMENT_INFO_AVAILIBLE { get; }
            = "af_payment_info_availible";

        /// <summary>
        /// Price of the purchased content in the purchase currency
        /// </summary>
        public static string PRICE { get; }
            = "af_price";

        /// <summary>
        /// Number of items or quantity
        /// </summary>
        public static string QUANTITY { get; }
            = "af_quantity";

        /// <summary>
        /// Rating value(number)
        /// </summary>
        public static string RATING_VALUE { get; }
            = "af_rating_value";

        /// <summary>
        /// Transaction ID for future reference
        /// </summary>
        public static string RECEIPT_ID { get; }
            = "af_receipt_id";

        /// <summary>
        /// Method of signing in / up
        /// </summary>
        public static string REGSITRATION_METHOD { get; }
            = "af_regsitration_method";

        /// <summary>
        /// Total amount of the cart in the given currency
        /// </summary>
        public static string REVENUE { get; }
            = "af_revenue";

        /// <summary>
        /// Event score
        /// </summary>
        public static string SCORE { get; }
            = "af_score";

        /// <summary>
        /// Search string in the search query
        /// </summary>
        public static string SEARCH_STRING { get; }
            = "af_search_string";

        /// <summary>
        /// Whether a purchase was successful
        /// </summary>
        public static string SUCCESS { get; }
            = "af_success";

        /// <summary>
        /// Is purchase have been validated and verified.
        /// </summary>
        public static string VALIDATED { get; }
            = "af_validated";

        /// <summary>
        /// Explicit IStringable implementation, so only WinRT callers see this result; the .NET
        /// object.ToString is not overridden here. Because the class holds no per-instance data,
        /// every instance gives the same text.
        /// </summary>
        string IStringable.ToString()
        {
            // Gives the namespace-qualified type name, "BraveVio.AFInAppEventParameterName", with
            // no per-instance content.
            return typeof(AFInAppEventParameterName).FullName;
        }
    }
}
