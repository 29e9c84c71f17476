/*
 * Wraps the funding-account endpoints under /customers/{ID_CUSTOMER}/funding_accounts: adding,
 * reading, changing and deleting one account, plus searching and paging through a customer's
 * accounts. Each method fills a path dictionary, an ordered query-pair list and a header set, then
 * hands them with the route and verb to the ApiClient this object builds from its Configuration.
 * POST, PUT and DELETE carry their request model as the body; the GETs pass null. The search and
 * page calls share one route and differ only in their query pairs.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Swagger.Model;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Swagger.Api
{
    /// <summary>
    /// The funding-account calls of the payments service.
    /// </summary>
    public class FundingAccountApi
    {
        /// <summary>
        /// The single ApiClient behind every call of this object, assigned once in the constructor.
        /// </summary>
        private readonly ApiClient apiClient;

        /// <summary>
        /// Builds a new ApiClient from the configuration for this instance alone.
        /// </summary>
        public FundingAccountApi(Configuration configuration)
        {
            apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Adds a funding account to a customer: POST /customers/{ID_CUSTOMER}/funding_accounts.
        /// </summary>
        public ApiResponse<FundingAccountResponse> AddFundingAccount(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idCustomer, AddFundingAccountRequest body,
            string xOPAYHeaders)
        {
            // Only the customer id is known when adding, so it alone fills the route; the new
            // account's data is in the body.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // POST to the collection route, with an empty query list and the
            // AddFundingAccountRequest as the body.
            return apiClient.CallApi<FundingAccountResponse>("/customers/{ID_CUSTOMER}/funding_accounts", Method.POST, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets one funding account of a customer: GET /customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT}.
        /// </summary>
        public ApiResponse<FundingAccountResponse> GetFundingAccount(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idFundingAccount, string idCustomer,
            string xOPAYHeaders)
        {
            // The funding account id and the customer id fill the two placeholders of the item
            // route.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_FUNDING_ACCOUNT, idFundingAccount },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // Read of one account: empty query list and null body.
            return apiClient.CallApi<FundingAccountResponse>("/customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT}", Method.GET, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Changes one funding account of a customer: PUT /customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT}.
        /// </summary>
        public ApiResponse<FundingAccountResponse> UpdateFundingAccount(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idFundingAccount, string idCustomer,
            UpdateFundingAccountRequest body, string xOPAYHeaders)
        {
            // Same two path values as GetFundingAccount; the PUT verb and the body are what
            // differ.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_FUNDING_ACCOUNT, idFundingAccount },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // Passes the UpdateFundingAccountRequest through unchanged as the body.
            return apiClient.CallApi<FundingAccountResponse>("/customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT}", Method.PUT, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Deletes one funding account of a customer: DELETE /customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT},
        /// with the comments as its body.
        /// </summary>
        public ApiResponse<DeleteResponse> DeleteFundingAccount(string channel, string clientKey, string product, string timestamp,
            string idempotentRequestKey, string requestor, string requestorType, string idFundingAccount, string idCustomer,
            DeleteFundingAccountRequest body, string xOPAYHeaders)
        {
            // Deletion targets the same item route as the read and the change, with the same two
            // path values.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_FUNDING_ACCOUNT, idFundingAccount },
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // Unlike a GET, this DELETE passes a body, the DeleteFundingAccountRequest, and the
            // result is read as a DeleteResponse instead of a FundingAccountResponse.
            return apiClient.CallApi<DeleteResponse>("/customers/{ID_CUSTOMER}/funding_accounts/{ID_FUNDING_ACCOUNT}", Method.DELETE, pathParams,
                new List<KeyValuePair<string, string>>(),
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                body);
        }

        /// <summary>
        /// Gets a later page of an earlier funding-account search: GET /customers/{ID_CUSTOMER}/funding_accounts
        /// with query_id, page_size, from_index and to_index.
        /// </summary>
        public ApiResponse<FundingAccountsResponse> RetrieveFundingAccountsPage(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string idCustomer, string queryId,
            string xOPAYHeaders, string pageSize, string fromIndex, string toIndex)
        {
            // Only the customer id fills the collection route; the page is chosen by the query
            // pairs.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // A List keeps the order query_id, page_size, from_index, to_index, and each pair is
            // added even when its value is null.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.QUERY_ID, queryId),
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.FROM_INDEX, fromIndex),
                new KeyValuePair<string, string>(HttpParamConstants.TO_INDEX, toIndex)
            };
            // Same route and verb as RetrieveFundingAccounts; the query_id and index pairs are
            // what make this a page request.
            return apiClient.CallApi<FundingAccountsResponse>("/customers/{ID_CUSTOMER}/funding_accounts", Method.GET, pathParams,
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }

        /// <summary>
        /// Searches the funding accounts of a customer: GET /customers/{ID_CUSTOMER}/funding_accounts with page_size,
        /// account_number, status (one pair a value), aba_routing_number, account_type (one pair a value) and account_subtype.
        /// </summary>
        public ApiResponse<FundingAccountsResponse> RetrieveFundingAccounts(string channel, string clientKey, string product,
            string timestamp, string idempotentRequestKey, string requestor, string requestorType, string idCustomer,
            string xOPAYHeaders, string pageSize, string fundingAccountNumber, List<string> fundingAccountStatus,
            string abaRoutingNumber, List<string> accountType, string accountSubtype)
        {
            // The customer id is the only path value; every filter is sent as a query pair.
            var pathParams = new Dictionary<string, string>
            {
                { HttpParamConstants.PATH_PARAM_ID_CUSTOMER, idCustomer }
            };
            // The four single-valued filters sit in the initial list. With pageSize "10" the list
            // starts page_size=10, account_number, aba_routing_number, account_subtype.
            var queryParams = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(HttpParamConstants.PAGE_SIZE, pageSize),
                new KeyValuePair<string, string>(HttpParamConstants.ACCOUNT_NUMBER, fundingAccountNumber),
                new KeyValuePair<string, string>(HttpParamConstants.ABA_ROUTING_NUMBER, abaRoutingNumber),
                new KeyValuePair<string, string>(HttpParamConstants.ACCOUNT_SUBTYPE, accountSubtype)
            };
            // Status pairs are added before any account-type pairs, so they follow account_subtype
            // in the list.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.STATUS, fundingAccountStatus);
            // With status [active] and account types [checking, savings], the tail of the list
            // reads status=active, account_type=checking, account_type=savings. A dictionary could
            // not hold the repeated keys.
            ApiClient.AddQueryParameters(queryParams, HttpParamConstants.ACCOUNT_TYPE, accountType);
            // The list goes to CallApi in the order built above, with a null body.
            return apiClient.CallApi<FundingAccountsResponse>("/customers/{ID_CUSTOMER}/funding_accounts", Method.GET, pathParams,
                queryParams,
                ApiClient.HeaderParameters(channel, clientKey, product, timestamp, idempotentRequestKey, requestor, requestorType, xOPAYHeaders),
                null);
        }
    }
}
