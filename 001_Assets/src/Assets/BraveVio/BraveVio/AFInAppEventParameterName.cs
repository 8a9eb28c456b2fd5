using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace BraveVio
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(33882112u)]
    [Activatable(33882112u)]
    [Static(typeof(IAFInAppEventParameterNameStatic), 33882112u)]
    public sealed class AFInAppEventParameterName : IAFInAppEventParameterNameClass, IStringable
    {
        public extern AFInAppEventParameterName();

        /// <summary>
        /// Class of inappropriate or offensive content
        /// </summary>
        public static extern string CLASS { get; }

        /// <summary>
        /// ID of the purchased or viewed content
        /// </summary>
        public static extern string CONTENT_ID { get; }

        /// <summary>
        /// List of IDs of the purchased or viewed content
        /// </summary>
        public static extern string CONTENT_LIST { get; }

        /// <summary>
        /// Category of the purchased or viewed content
        /// </summary>
        public static extern string CONTENT_TYPE { get; }

        /// <summary>
        /// Currency of the purchase or items in the cart
        /// </summary>
        public static extern string CURRENCY { get; }

        /// <summary>
        /// The player ID in your app
        /// </summary>
        public static extern string CUSTOMER_USER_ID { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string DATE_A { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string DATE_B { get; }

        /// <summary>
        /// Description of the opened ticket
        /// </summary>
        public static extern string DESCRIPTION { get; }

        /// <summary>
        /// Destination of the hotel
        /// </summary>
        public static extern string DESTINATION_A { get; }

        /// <summary>
        /// Destination of the taxi
        /// </summary>
        public static extern string DESTINATION_B { get; }

        /// <summary>
        /// End date of the event
        /// </summary>
        public static extern string EVENT_END { get; }

        /// <summary>
        /// Start date of event
        /// </summary>
        public static extern string EVENT_START { get; }

        /// <summary>
        /// Latitude (geographic coordinate)
        /// </summary>
        public static extern string LATITUDE { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string LEVEL { get; }

        /// <summary>
        /// Longtitude (geographic coordinate)
        /// </summary>
        public static extern string LONGTITUDE { get; }

        /// <summary>
        /// Max rating value
        /// </summary>
        public static extern string MAX_RATING_VALUE { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_1 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_10 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_2 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_3 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_4 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_5 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_6 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_7 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_8 { get; }

        /// <summary>
        /// Default parameter to be used as needed
        /// </summary>
        public static extern string PARAM_9 { get; }

        /// <summary>
        /// Is payment info available 
        /// </summary>
        public static extern string PAYMENT_INFO_AVAILIBLE { get; }

        /// <summary>
        /// Price of the purchased content in the purchase currency
        /// </summary>
        public static extern string PRICE { get; }

        /// <summary>
        /// Number of items or quantity
        /// </summary>
        public static extern string QUANTITY { get; }

        /// <summary>
        /// Rating value(number)
        /// </summary>
        public static extern string RATING_VALUE { get; }

        /// <summary>
        /// Transaction ID for future reference
        /// </summary>
        public static extern string RECEIPT_ID { get; }

        /// <summary>
        /// Method of signing in / up
        /// </summary>
        public static extern string REGSITRATION_METHOD { get; }

        /// <summary>
        /// Total amount of the cart in the given currency
        /// </summary>
        public static extern string REVENUE { get; }

        /// <summary>
        /// Event score
        /// </summary>
        public static extern string SCORE { get; }

        /// <summary>
        /// Search string in the search query
        /// </summary>
        public static extern string SEARCH_STRING { get; }

        /// <summary>
        /// Whether a purchase was successful
        /// </summary>
        public static extern string SUCCESS { get; }

        /// <summary>
        /// Is purchase have been validated and verified.
        /// </summary>
        public static extern string VALIDATED { get; }

        extern string IStringable.ToString();
    }
}
