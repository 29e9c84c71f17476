/*
 * Wraps the payment-setup endpoints of the payments service. Each method packs its arguments into
 * path parameters, query pairs and header parameters, then hands them with an optional request
 * body to one ApiClient. ApiClient.HeaderParameters turns the eight common arguments into headers
 * and drops null or empty ones. CallApi signs the request with the configuration's signature key,
 * sends it and deserializes the answer into the method's response type. A status outside 200-299,
 * or no answer at all, surfaces as an ApiException instead of a returned response. The methods
 * keep no state besides the client and need no call order.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The payment-setup calls of the payments service.
    /// </summary>
    public class PaymentSetupApi
    {
        /// <summary>
        /// Built once per instance and reused by every method, so all calls share one base path,
        /// user agent and signature key.
        /// </summary>
        private readonly ApiClient apiClient;

        public PaymentSetupApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Creates a recurring payment setup for a customer: POST /customers/{ID_CUSTOMER}/payment_setups.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> CreateRecurringPaymentSetup(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idCustomer, CreatePaymentSetupRequest body,
            string xOPAYHeaders)
        {
            // Each key must be the placeholder name in the path template, or RestSharp leaves the
            // segment unreplaced; with idCustomer "c1" the request goes to
            // /customers/c1/payment_setups under the base path.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // The template path and the path values reach the signer separately, and the body is
            // serialized to JSON once, so the signed text and the sent text are the same.
            return apiClient.CallApi<PaymentSetupResponse>("/customers/{ID_CUSTOMER}/payment_setups", Method.POST, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets one payment setup of a customer: GET /customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> GetPaymentSetup(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPaymentSetup, string idCustomer, string xOPAYHeaders)
        {
            // Two placeholders need two entries; idPaymentSetup fills {ID_PAYMENT_SETUP} and
            // idCustomer fills {ID_CUSTOMER}.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_PAYMENT_SETUP, idPaymentSetup },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // A null body means no JSON body or content type is added, and the signer receives a
            // null body.
            return apiClient.CallApi<PaymentSetupResponse>("/customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}", Method.GET, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Changes a payment setup of a customer: PUT /customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}.
        /// </summary>
        public ApiResponse<PaymentSetupResponse> UpdatePaymentSetup(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPaymentSetup, string idCustomer,
            UpdatePaymentSetupRequest body, string xOPAYHeaders)
        {
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_PAYMENT_SETUP, idPaymentSetup },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // PUT sends the serialized UpdatePaymentSetupRequest, and the answer is read back as a
            // PaymentSetupResponse like the create and get calls.
            return apiClient.CallApi<PaymentSetupResponse>("/customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}", Method.PUT, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Deletes a payment setup of a customer: DELETE /customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}, with a body.
        /// </summary>
        public ApiResponse<DeleteResponse> DeletePaymentSetup(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPaymentSetup, string idCustomer,
            DeletePaymentSetupRequest body, string xOPAYHeaders)
        {
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_PAYMENT_SETUP, idPaymentSetup },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // Unlike most DELETE calls this one carries a JSON body, which is signed like a POST
            // body; its answer is a DeleteResponse rather than a payment setup.
            return apiClient.CallApi<DeleteResponse>("/customers/{ID_CUSTOMER}/payment_setups/{ID_PAYMENT_SETUP}", Method.DELETE, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Searches payment setups, or pages through an earlier search by its query id: GET /payment_setups.
        /// </summary>
        public ApiResponse<PaymentSetupsResponse> RetrievePaymentSetups(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string xOPAYHeaders, string idCustomer,
            string idFundingAccount, string idCustomerAccount, string confirmationNumber, List<string> paymentSetupStatus,
            List<string> paymentSetupScheduleType, string fromDate, string toDate, string pageSize, string queryId, string fromIndex,
            string toIndex)
        {
            // Every filter is added here even when unset, because CallApi drops pairs with a null
            // or empty value before signing and sending, so unset filters never reach the URL.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_CUSTOMER, idCustomer),
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_FUNDING_ACCOUNT, idFundingAccount),
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_CUSTOMER_ACCOUNT, idCustomerAccount),
                new KeyValuePair<string, string>(HttpParamConstants.CONFIRMATION_NUMBER, confirmationNumber)
            };
            // A list filter becomes repeated pairs with one name: values "X" and "Y" give two
            // STATUS pairs, and a null list gives none.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.STATUS, paymentSetupStatus);
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.PAYMENT_SETUP_SCHEDULE_TYPE, paymentSetupScheduleType);
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.FROM_DATE, fromDate));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.TO_DATE, toDate));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize));
            // The pairs keep this insertion order through CallApi's filtering, so this order is
            // what both the signer and the URL receive.
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.QUERY_ID, queryId));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.FROM_INDEX, fromIndex));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.TO_INDEX, toIndex));
            // This path has no placeholders, so the path dictionary is empty and only query pairs
            // vary.
            return apiClient.CallApi<PaymentSetupsResponse>("/payment_setups", Method.GET, new Dictionary<string, string>(),
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }
    }
}
