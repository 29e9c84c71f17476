/*
 * Wraps the payment endpoints. Creating a payment posts to /customers/{ID_CUSTOMER}/payments.
 * Reading, changing and deleting one payment use the item route, whose path values all come from
 * PaymentPathParameters. Searching goes through GET /payments with every filter, including the
 * customer id, sent as a query pair. Unlike the other search wrappers, RetrievePayments handles
 * both a first search and later pages in one method through its queryId and index arguments. Every
 * method passes the built pieces to the ApiClient this object creates from its Configuration.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The payment calls of the payments service.
    /// </summary>
    public class PaymentApi
    {
        /// <summary>
        /// Assigned once by the constructor and shared by every call on this instance.
        /// </summary>
        private readonly ApiClient apiClient;

        /// <summary>
        /// Each PaymentApi builds its own ApiClient from the configuration it is given.
        /// </summary>
        public PaymentApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Creates a payment of a customer: POST /customers/{ID_CUSTOMER}/payments.
        /// </summary>
        public ApiResponse<PaymentResponse> CreatePayment(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idCustomer, CreatePaymentRequest body,
            string xOPAYHeaders)
        {
            // The customer id alone fills the collection route; the payment data is in the body.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // POST with an empty query list and the CreatePaymentRequest as the body.
            return apiClient.CallApi<PaymentResponse>("/customers/{ID_CUSTOMER}/payments", Method.POST, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets one payment of a customer: GET /customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}.
        /// </summary>
        public ApiResponse<PaymentResponse> GetPayment(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPayment, string idCustomer, string xOPAYHeaders)
        {
            // Gets a fresh dictionary from PaymentPathParameters on each call, so no path values
            // are shared between calls.
            return apiClient.CallApi<PaymentResponse>("/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", Method.GET,
                PaymentPathParameters(idPayment, idCustomer),
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Changes one payment of a customer: PUT /customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}.
        /// </summary>
        public ApiResponse<PaymentResponse> UpdatePayment(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPayment, string idCustomer,
            UpdatePaymentRequest body, string xOPAYHeaders)
        {
            // Same route and path values as GetPayment; the PUT verb and the UpdatePaymentRequest
            // body are what differ.
            return apiClient.CallApi<PaymentResponse>("/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", Method.PUT,
                PaymentPathParameters(idPayment, idCustomer),
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Deletes one payment of a customer: DELETE /customers/{ID_CUSTOMER}/payments/{ID_PAYMENT},
        /// with the comments in the body.
        /// </summary>
        public ApiResponse<DeleteResponse> DeletePayment(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idPayment, string idCustomer,
            DeletePaymentRequest body, string xOPAYHeaders)
        {
            // This DELETE passes a DeletePaymentRequest body, and the result is read as a
            // DeleteResponse.
            return apiClient.CallApi<DeleteResponse>("/customers/{ID_CUSTOMER}/payments/{ID_PAYMENT}", Method.DELETE,
                PaymentPathParameters(idPayment, idCustomer),
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Searches the payments: GET /payments. A queryId pages through an earlier result; each
        /// status and schedule type is sent as its own query pair.
        /// </summary>
        public ApiResponse<PaymentsResponse> RetrievePayments(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string xOPAYHeaders, string idCustomer,
            string idFundingAccount, string idCustomerAccount, string confirmationNumber, List<string> paymentStatus,
            List<string> paymentScheduleType, string fromDate, string toDate, string pageSize, string queryId, string fromIndex,
            string toIndex)
        {
            // The customer id is a query pair here, not a path value, because /payments has no
            // placeholder. The four single-valued id filters come first.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_CUSTOMER, idCustomer),
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_FUNDING_ACCOUNT, idFundingAccount),
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_PARAM_ID_CUSTOMER_ACCOUNT, idCustomerAccount),
                new KeyValuePair<string, string>(HttpParamConstants.CONFIRMATION_NUMBER, confirmationNumber)
            };
            // Status pairs follow the confirmation number, one per list entry.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.STATUS, paymentStatus);
            // Schedule-type pairs come after the status pairs. For example, statuses [open,
            // completed] and schedule types [recurring] add STATUS=open, STATUS=completed,
            // PAYMENT_SCHEDULE_TYPE=recurring.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.PAYMENT_SCHEDULE_TYPE, paymentScheduleType);
            // The date range and paging pairs are added after the repeated pairs, so the list ends
            // FROM_DATE, TO_DATE, PAGE_SIZE, QUERY_ID, FROM_INDEX, TO_INDEX.
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.FROM_DATE, fromDate));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.TO_DATE, toDate));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize));
            // QUERY_ID and the two indexes are added on every call, so a first search and a page
            // request take the same path through this method and differ only in their values.
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.QUERY_ID, queryId));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.FROM_INDEX, fromIndex));
            queryParams.Add(new KeyValuePair<string, string>(HttpParamConstants.TO_INDEX, toIndex));
            // An empty path dictionary is passed because the route has nothing to fill; the body
            // is null as for every GET.
            return apiClient.CallApi<PaymentsResponse>("/payments", Method.GET, new Dictionary<string, string>(), queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Shared by the read, change and delete calls so that all three fill the item route with
        /// the same two keys.
        /// </summary>
        private static Dictionary<string, string> PaymentPathParameters(string idPayment, string idCustomer)
        {
            // Returns a new dictionary on each call, so a caller that changed the result would not
            // affect later calls.
            return new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_PAYMENT, idPayment },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
        }
    }
}
