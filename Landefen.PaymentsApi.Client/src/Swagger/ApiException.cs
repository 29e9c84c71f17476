using System;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Swagger
{
    /// <summary>
    /// Thrown by ApiClient when the service answers with a status outside 200-299, or does not
    /// answer at all (ErrorCode 0).
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// The HTTP status code of the answer.
        /// </summary>
        public int ErrorCode { get; private set; }

        /// <summary>
        /// The body text of the answer, null when there was none.
        /// </summary>
        public string ErrorContent { get; private set; }

        /// <summary>
        /// The response headers; the lookup by name ignores case.
        /// </summary>
        public IDictionary<string, string> Headers { get; private set; }

        public ApiException(int errorCode, string message, string errorContent = null, IDictionary<string, string> headers = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
            Headers = headers;
        }
    }
}
