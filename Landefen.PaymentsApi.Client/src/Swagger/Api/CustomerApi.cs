/*
 * Wraps the customer endpoints: creating, reading and changing a single customer through
 * /customers and /customers/{ID_CUSTOMER}, and searching customers through GET /customers. Every
 * method builds a path dictionary, an ordered query-pair list and a header set, then calls CallApi
 * on the ApiClient this object owns. POST and PUT pass the request model as the body, and GET
 * passes null. Searching and paging share the /customers route and differ only in their query
 * pairs; the paging call takes a queryId together with from and to indexes.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The customer calls of the payments service.
    /// </summary>
    public class CustomerApi
    {
        /// <summary>
        /// Built once by the constructor and reused by every method; the class holds no other
        /// state.
        /// </summary>
        private readonly ApiClient apiClient;

        /// <summary>
        /// Builds a fresh ApiClient per CustomerApi instance from the given configuration.
        /// </summary>
        public CustomerApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Creates a customer with its customer accounts: POST /customers.
        /// </summary>
        public ApiResponse<CustomerResponse> CreateCustomer(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, CreateCustomerRequest body, string xOPAYHeaders)
        {
            // A customer has no id before it is created, so the path dictionary and query list are
            // both empty and all customer data travels in the body.
            return apiClient.CallApi<CustomerResponse>("/customers", Method.POST, new Dictionary<string, string>(),
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets one customer: GET /customers/{ID_CUSTOMER}.
        /// </summary>
        public ApiResponse<CustomerResponse> GetCustomer(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idCustomer, string xOPAYHeaders)
        {
            // The single customer id fills the one placeholder in /customers/{ID_CUSTOMER}.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // Empty query list and null body; only the path and headers shape this request.
            return apiClient.CallApi<CustomerResponse>("/customers/{ID_CUSTOMER}", Method.GET, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Changes one customer: PUT /customers/{ID_CUSTOMER}.
        /// </summary>
        public ApiResponse<CustomerResponse> UpdateCustomer(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idCustomer, UpdateCustomerRequest body,
            string xOPAYHeaders)
        {
            // Same route and path values as GetCustomer; the PUT verb and the non-null body are
            // what make it a change instead of a read.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // The UpdateCustomerRequest body is handed to CallApi unchanged, together with the
            // same header set every other call builds.
            return apiClient.CallApi<CustomerResponse>("/customers/{ID_CUSTOMER}", Method.PUT, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets a later page of an earlier customer search: GET /customers with query_id, page_size, from_index
        /// and to_index.
        /// </summary>
        public ApiResponse<CustomersResponse> RetrieveCustomersPage(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string queryId,
            string xOPAYHeaders, string pageSize, string fromIndex, string toIndex)
        {
            // No path dictionary is needed because /customers has no placeholder, so paging is
            // driven wholly by these four pairs in this order.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_ID, queryId),
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.FROM_INDEX, fromIndex),
                new KeyValuePair<string, string>(HttpParamConstants.TO_INDEX, toIndex)
            };
            // An empty dictionary is passed, not null, so CallApi always receives a path
            // collection even when the route has nothing to fill.
            return apiClient.CallApi<CustomersResponse>("/customers", Method.GET, new Dictionary<string, string>(),
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Searches the customers: GET /customers with page_size, customer_reference, ssn, email, account_number
        /// and status (one pair a value).
        /// </summary>
        public ApiResponse<CustomersResponse> RetrieveCustomers(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string xOPAYHeaders,
            string pageSize, string customerReference, string ssn, string email, string customerAccountNumber,
            List<string> customerStatus)
        {
            // All five single-valued filters are added unconditionally. A caller passing null for
            // ssn or email still contributes a pair whose value is null, and what that pair
            // becomes is decided in CallApi.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.CUSTOMER_REFERENCE, customerReference),
                new KeyValuePair<string, string>(HttpParamConstants.SSN, ssn),
                new KeyValuePair<string, string>(HttpParamConstants.EMAIL, email),
                new KeyValuePair<string, string>(HttpParamConstants.ACCOUNT_NUMBER, customerAccountNumber)
            };
            // Runs last, so any status pairs follow account_number. For example, statuses [active]
            // give page_size, customer_reference, ssn, email, account_number, status=active.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.STATUS, customerStatus);
            // Same route as RetrieveCustomersPage; the absence of query_id and the index pairs is
            // what marks this as a fresh search.
            return apiClient.CallApi<CustomersResponse>("/customers", Method.GET, new Dictionary<string, string>(),
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }
    }
}
