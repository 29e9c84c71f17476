/*
 * Fixes the transport settings and fixed error texts: content type, production and sandbox base
 * addresses, signing and hashing algorithm names, timeouts, and the delimiters that split
 * multi-value header strings.
 */
namespace Landefen.PaymentsApi.Client.Constant
{
    /// <summary>
    /// Contains all the constants related to the communication with Landefen APIs.
    /// </summary>
    public class RestConstants
    {
        public const string CONTENT_TYPE_JSON = "application/json";
        public const string SECURE_HTTP_PROTOCOL = "https";
        /// <summary>
        /// Both endpoints end with BASE_PATH, so a change to the version path has to be made in all
        /// three.
        /// </summary>
        public const string PRODUCTION_API_END_POINT = "https://api.payments.example/payments/v1";
        public const string SANDBOX_API_END_POINT = "https://sbapi.payments.example/payments/v1";
        public const string BASE_PATH = "/payments/v1";
        public const string ERROR_TECH_DIFFICULTIES_CODE = "error_tech_difficulties";
        public const string ERROR_TECH_DIFFICULTIES_MESSAGE = "There is a problem processing this request due to technical difficulties.";
        /// <summary>
        /// AddFieldErrorAndResponseCodes uses this code and message for each Error and the same
        /// message as the ResponseCode text.
        /// </summary>
        public const string ERROR_FIELD_CODE = "error_field";
        public const string ERROR_FIELD_MESSAGE = "The error returned if a mandatory field is missing value or if the value is invalid. This is accompanied by the field that caused the error.";
        public const string LANDEFEN_HASHING_ALGORITHM = "OPAY1-HMAC-SHA256";
        public const string USER_AGENT = "Swagger-Codegen/1.0.0/.net";
        public const string HASHING_ALGORITHM = "sha256";
        public const string CLIENT_SIDE_VALIDATION_FAILURE = "Client Side Validation Failure.";
        /// <summary>
        /// This value is in milliseconds, while the setting named next holds seconds, so a value
        /// read from that setting must be multiplied by 1000 to match this unit.
        /// </summary>
        public const int DEFAULT_HTTP_TIMEOUT = 100000;//100 sec
        public const string LANDEFEN_API_CLIENT_TIMEOUT_SECONDS = "LANDEFEN_API_CLIENT_TIMEOUT_SECONDS";//timeout in seconds
        public const string LOCALE_DELIMITER = "_";
        /// <summary>
        /// A char, passed straight to string.Split in LandefenApiException.
        /// </summary>
        public const char RESPONSE_CODES_DELIMITER = ',';
        public const string QUERY_ID_DELIMITER = "=";
        /// <summary>
        /// Splits the response_text header; the resulting texts are matched by index to the
        /// comma-split response_codes.
        /// </summary>
        public const char RESPONSE_TEXT_DELIMITER = '|';
    }
}
