using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Swagger
{
    /// <summary>
    /// A successful answer of the service: its status code, its headers and its deserialized body.
    /// </summary>
    public class ApiResponse<T>
    {
        public int StatusCode { get; private set; }

        /// <summary>
        /// The response headers; the lookup by name ignores case.
        /// </summary>
        public IDictionary<string, string> Headers { get; private set; }

        public T Data { get; private set; }

        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
        }
    }
}
