/*
 * Reads a single fee payment of a customer. The only method packs the fee and customer ids as path
 * values, sends no query pairs and a null body, and calls the ApiClient this object builds from
 * its Configuration.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The fee-payment calls of the payments service.
    /// </summary>
    public class FeePaymentApi
    {
        private readonly ApiClient apiClient;

        /// <summary>
        /// Every FeePaymentApi owns its own ApiClient, built here and never replaced since the
        /// field is readonly.
        /// </summary>
        public FeePaymentApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Gets one fee payment of a customer: GET /customers/{ID_CUSTOMER}/fees/{ID_FEE}.
        /// </summary>
        public ApiResponse<FeePaymentResponse> GetFeePayment(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idFee, string idCustomer, string xOPAYHeaders)
        {
            // Both ids fill the two placeholders in the route; their order in the initializer does
            // not matter to a dictionary lookup.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_FEE, idFee },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            return apiClient.CallApi<FeePaymentResponse>("/customers/{ID_CUSTOMER}/fees/{ID_FEE}", Method.GET, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }
    }
}
