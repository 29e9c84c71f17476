namespace Landefen.PaymentsApi.Client.Swagger
{
    /// <summary>
    /// The settings one API client is built with: APIFactory fills them from the model's
    /// invocation context and end point for every call.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Sent as the User-Agent header of every request.
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        /// The client key of the caller.
        /// </summary>
        public string ClientKey { get; set; }

        /// <summary>
        /// The secret the request signature is computed with; it is never sent.
        /// </summary>
        public string ClientSigKey { get; set; }

        /// <summary>
        /// The base URL of the service, ending in /payments/v1; the request paths are relative to it.
        /// </summary>
        public string BasePath { get; set; }
    }
}
