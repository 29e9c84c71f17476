using System;
using System.Collections.Generic;
using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Util;
using Newtonsoft.Json;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger
{
    /// <summary>
    /// Sends the requests of the Swagger.Api classes: it signs each request with the client's
    /// secret over exactly what is sent, sends it with RestSharp and reads the answer.
    /// </summary>
    public class ApiClient
    {
        private static readonly ILog log = LogManager.GetLogger<ApiClient>();

        private readonly Configuration configuration;

        public ApiClient(Configuration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// The header parameters every API call sends, named as in HttpParamConstants. Null or
        /// empty values are left out.
        /// </summary>
        public static Dictionary<string, string> HeaderParameters(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string xOPAYHeaders)
        {
            var headerParams = new Dictionary<string, string>();
            AddNonEmpty(headerParams, HttpParamConstants.CHANNEL, channel);
            AddNonEmpty(headerParams, HttpParamConstants.CLIENT_KEY, clientKey);
            AddNonEmpty(headerParams, HttpParamConstants.PRODUCT, product);
            AddNonEmpty(headerParams, HttpParamConstants.TIMESTAMP, timestamp);
            AddNonEmpty(headerParams, HttpParamConstants.IDEMPOTENT_REQUEST_KEY, idempotentRequestKey);
            AddNonEmpty(headerParams, HttpParamConstants.REQUESTOR, requestor);
            AddNonEmpty(headerParams, HttpParamConstants.REQUESTOR_TYPE, requestorType);
            AddNonEmpty(headerParams, HttpParamConstants.X_OPAY_HEADERS, xOPAYHeaders);
            return headerParams;
        }

        /// <summary>
        /// Adds one query pair for each value of a list parameter; a null list adds none.
        /// </summary>
        public static void AddQueryParameters(List<KeyValuePair<string, string>> queryParams, string name, List<string> values)
        {
            if (values != null)
            {
                foreach (string value in values)
                {
                    queryParams.Add(new KeyValuePair<string, string>(name, value));
                }
            }
        }

        /// <summary>
        /// Signs and sends one request. The path is relative to the base path, with its path
        /// parameters as {NAME}; query pairs with a null or empty value are left out. A status
        /// outside 200-299, or no answer, throws ApiException.
        /// </summary>
        public ApiResponse<T> CallApi<T>(string path, Method method, Dictionary<string, string> pathParams,
            List<KeyValuePair<string, string>> queryParams, Dictionary<string, string> headerParams, object body)
        {
            var queryPairs = queryParams.FindAll(p => !ValidationUtil.IsEmpty(p.Value));
            string bodyJson = body != null ? JsonConvert.SerializeObject(body) : null;
            string signature = AuthenticationUtil.ComputeHMACSHA256Hash(path, method, queryPairs, pathParams, headerParams,
                new List<KeyValuePair<string, string>>(), bodyJson, configuration.ClientSigKey);

            var request = new RestRequest(path, method);
            foreach (var pathParam in pathParams)
                request.AddUrlSegment(pathParam.Key, pathParam.Value);
            foreach (var queryPair in queryPairs)
                request.AddQueryParameter(queryPair.Key, queryPair.Value);
            foreach (var headerParam in headerParams)
                request.AddHeader(headerParam.Key, headerParam.Value);
            request.AddHeader(HttpParamConstants.AUTHORIZATION_HEADER, RestConstants.LANDEFEN_HASHING_ALGORITHM + " " + signature);
            if (bodyJson != null)
                request.AddParameter(RestConstants.CONTENT_TYPE_JSON, bodyJson, ParameterType.RequestBody);

            var client = new RestClient(configuration.BasePath) { UserAgent = configuration.UserAgent };
            log.Debug(m => m("{0} {1}", method, path));
            IRestResponse response = client.Execute(request);

            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var header in response.Headers)
                headers[header.Name] = header.Value?.ToString();

            int statusCode = (int)response.StatusCode;
            if (statusCode < 200 || statusCode > 299)
            {
                string message = statusCode == 0 ? response.ErrorMessage : response.Content;
                throw new ApiException(statusCode, "Error calling " + method + " " + path + ": " + message, response.Content, headers);
            }
            return new ApiResponse<T>(statusCode, headers, JsonConvert.DeserializeObject<T>(response.Content));
        }

        private static void AddNonEmpty(Dictionary<string, string> parameters, string name, string value)
        {
            if (!ValidationUtil.IsEmpty(value))
                parameters.Add(name, value);
        }
    }
}
