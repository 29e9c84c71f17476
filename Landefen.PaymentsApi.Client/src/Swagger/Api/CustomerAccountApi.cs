/*
 * Wraps the customer-account endpoints of the payments service. Each public method packs its
 * arguments into a path dictionary, an ordered list of query pairs and a header set from
 * ApiClient.HeaderParameters, then passes them with a route template and HTTP verb to the one
 * ApiClient this object builds from its Configuration. Every call here is a GET, so the body
 * argument is always null. A first search and its later pages hit the same route and differ only
 * in their query pairs: paging takes a queryId with from and to indexes. The class keeps no state
 * between calls beyond its ApiClient.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The customer-account calls of the payments service.
    /// </summary>
    public class CustomerAccountApi
    {
        /// <summary>
        /// Assigned once in the constructor and used by every call of this object; it is the only
        /// state the class holds.
        /// </summary>
        private readonly ApiClient apiClient;

        /// <summary>
        /// Each CustomerAccountApi gets its own new ApiClient, so two API objects built from the
        /// same configuration do not share a client instance.
        /// </summary>
        public CustomerAccountApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Gets one customer account of a customer: GET /customers/{ID_CUSTOMER}/customer_accounts/{ID_CUSTOMER_ACCOUNT}.
        /// </summary>
        public ApiResponse<CustomerAccountResponse> GetCustomerAccount(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string idCustomerAccount,
            string idCustomer, string xOPAYHeaders)
        {
            // Holds the values for the two placeholders in the route. Being a Dictionary
            // initializer, it would throw ArgumentException if the two constants ever held the
            // same key.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER_ACCOUNT, idCustomerAccount },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // No query pairs are sent, and the eight header arguments are rebuilt into headers on
            // every call. The body is null because a GET carries none. The type argument picks the
            // model returned inside the ApiResponse.
            return apiClient.CallApi<CustomerAccountResponse>("/customers/{ID_CUSTOMER}/customer_accounts/{ID_CUSTOMER_ACCOUNT}", Method.GET, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Gets a later page of an earlier customer-account search: GET /customers/{ID_CUSTOMER}/customer_accounts
        /// with query_id, page_size, from_index and to_index.
        /// </summary>
        public ApiResponse<CustomerAccountsResponse> RetrieveCustomerAccountsPage(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string idCustomer, string queryId,
            string xOPAYHeaders, string pageSize, string fromIndex, string toIndex)
        {
            // Only the customer id goes into the path; which page comes back is chosen by the
            // query pairs alone.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // A List of pairs rather than a dictionary keeps the written order: query_id,
            // page_size, from_index, to_index. Each pair is added whatever its value, null
            // included, so how empty values are treated rests with CallApi.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_ID, queryId),
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.FROM_INDEX, fromIndex),
                new KeyValuePair<string, string>(HttpParamConstants.TO_INDEX, toIndex)
            };
            // Same route and verb as RetrieveCustomerAccounts; only the query pairs tell a page
            // request apart from a first search.
            return apiClient.CallApi<CustomerAccountsResponse>("/customers/{ID_CUSTOMER}/customer_accounts", Method.GET, pathParams,
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Searches the customer accounts of a customer: GET /customers/{ID_CUSTOMER}/customer_accounts with page_size,
        /// account_number and status (one pair a value).
        /// </summary>
        public ApiResponse<CustomerAccountsResponse> RetrieveCustomerAccounts(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string idCustomer,
            string xOPAYHeaders, string pageSize, string customerAccountNumber, List<string> customerAccountStatus)
        {
            // Only the customer id is a path value; every filter travels as a query pair.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // The single-valued filters go in first. For example, pageSize "25" and account number
            // "A1" give [page_size=25, account_number=A1] before any status entries.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.ACCOUNT_NUMBER, customerAccountNumber)
            };
            // Runs after the fixed pairs are in place, so with statuses [active, suspended] the
            // list ends page_size, account_number, status=active, status=suspended. Using a list
            // instead of a dictionary is what allows the status key to repeat.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.STATUS, customerAccountStatus);
            // The filled list is passed as it stands, with a null body as for every GET here.
            return apiClient.CallApi<CustomerAccountsResponse>("/customers/{ID_CUSTOMER}/customer_accounts", Method.GET, pathParams,
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }
    }
}
