/*
 * Sends a refund request for one payment of one customer through an ApiClient built from the given
 * configuration. The client signs the request, sends it and turns a status outside 200-299 into an
 * ApiException.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The refund calls of the payments service.
    /// </summary>
    public class RefundApi
    {
        private readonly ApiClient apiClient;

        public RefundApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Refunds a payment of a customer, in full or in part:
        /// POST /customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}/refunds.
        /// </summary>
        public ApiResponse<RefundResponse> CreateRefund(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPayment, string idCustomer,
            CreateRefundRequest body, string xOPAYHeaders)
        {
            // Each key must be a placeholder name in the path; for example, "p1" and "c1" give
            // /customers/c1/payments/p1/refunds.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_PAYMENT, idPayment },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // The body is serialized, signed and sent with no query pairs, and empty header
            // arguments are left out.
            return apiClient.CallApi<RefundResponse>("/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}/refunds", Method.POST, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }
    }
}
