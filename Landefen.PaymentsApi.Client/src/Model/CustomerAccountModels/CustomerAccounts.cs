using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Logging;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.CustomerAccountHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;

namespace Landefen.PaymentsApi.Client.Model.CustomerAccountModels
{
    /// <summary>
    ///     CustomerAccounts Class represents a Customer Account list.
    ///     Customer Account belong to a customer.
    /// </summary>
    [DataContract]
    public class CustomerAccounts : Base, IEnumerator<CustomerAccount>
    {
        private static readonly ILog log = LogManager.GetLogger<CustomerAccounts>();

        /// <summary>
        /// Null until Add or a response fills it; MoveNext then finds no items.
        /// </summary>
        [DataMember] private List<CustomerAccount> list;

        [DataMember] private string totalResultsCount;

        /// <summary>
        /// Enumeration asks for another page only when this equals exactly "true".
        /// </summary>
        [DataMember] private string hasMoreResults;

        [DataMember] private string url;

        [DataMember] private string queryId;

        [DataMember] private string fromIndex;

        [DataMember] private string toIndex;


        public CustomerAccounts() { }

        public string GetQueryId()
        {
            return queryId;
        }

        public void SetQueryId(string queryId)
        {
            this.queryId = queryId;
        }

        public List<CustomerAccount> GetList()
        {
            return list;
        }

        public void SetList(List<CustomerAccount> list)
        {
            this.list = list;
        }


        public string GetTotalResultsCount()
        {
            return totalResultsCount;
        }

        public void SetTotalResultsCount(string totalResultsCount)
        {
            this.totalResultsCount = totalResultsCount;
        }

        public string GetHasMoreResults()
        {
            return hasMoreResults;
        }

        public void SetHasMoreResults(string hasMoreResults)
        {
            this.hasMoreResults = hasMoreResults;
        }

        public string GetUrl()
        {
            return url;
        }

        public void SetUrl(string url)
        {
            this.url = url;
        }

        public string GetFromIndex()
        {
            return fromIndex;
        }

        public void SetFromIndex(string fromIndex)
        {
            this.fromIndex = fromIndex;
        }

        public string GetToIndex()
        {
            return toIndex;
        }

        public void SetToIndex(string toIndex)
        {
            this.toIndex = toIndex;
        }

        /// <summary>
        ///     Adds CustomerAccount to accounts list
        /// </summary>
        /// <param name="account">Account to add between list.<see cref="CustomerAccount" /> for more info</param>
        public CustomerAccounts Add(CustomerAccount account = null)
        {
            // Created on first use; null accounts are accepted.
            if (list == null)
                list = new List<CustomerAccount>();
            list.Add(account);
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="client_key">Client_key of the client</param>
        public new CustomerAccounts ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        ///     Sets metadata for customer account list to retrieve
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="CustomerAccounts" />.
        /// </returns>
        public CustomerAccounts RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        ///     Setting this header from client allows Landefen system to generate a sub log for given channel,.Refer Http Swagger
        ///     Specification
        /// </summary>
        /// <param name="channel">Log name </param>
        public new CustomerAccounts VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        ///     Finds a customer account based on input filter .
        /// </summary>
        /// <param name="filter">filter for finding accounts filter.<see cref="FilterData" /> for more info.</param>
        public CustomerAccounts FindBy(FilterData filter)
        {
            if (GetFormParamData() == null)
                SetFormParamData(new FormParamData());
            if (GetQueryParamData() == null)
                SetQueryParamData(new QueryParamData());
            if (filter != null)
            {
                // Filter values, nulls included, replace what the parameters held before.
                GetFormParamData().SetCustomerAccountStatus(filter.GetCustomerAccountStatus());
                GetFormParamData().SetCustomerAccountNumber(filter.GetaccountNumber());
                GetQueryParamData().SetPageSize(filter.GetPageSize());
                GetQueryParamData().SetQueryId(filter.GetQueryId());
                GetQueryParamData().SetFromIndex(filter.GetFromIndex());
                GetQueryParamData().SetToIndex(filter.GetToIndex());
            }
            return this;
        }


        /// <summary>
        ///     Adds id of the customer.If the account if for a particular customer please add the  id of the associated customer
        ///     as he parameter.
        /// </summary>
        /// <param name="ID_CUSTOMER">ID_CUSTOMER.Unique id of an existing customer.</param>
        public CustomerAccounts ForCustomer(string ID_CUSTOMER = null)
        {
            // The accounts are looked up under this customer id in the path.
            if (GetPathParamData() == null)
                SetPathParamData(new PathParamData());
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            return this;
        }

        /// <summary>
        ///     Retrieve Customer Accounts
        /// </summary>
        /// <param name="invocationContext">Context of the call with client details.<see cref="InvocationContext" /> for more info/></param>
        /// <param name="invocationMode">
        ///     Mode of Invocation.Valid Values are
        ///     <see cref="InvocationMode.asynchronous" /> or
        ///     <see cref="InvocationMode.synchronous" />
        ///     <see cref="InvocationMode" />
        /// </param>
        /// a default value of synchronous is defined at server
        /// <param name="apiEndPoint"><see cref="InvocationMode.asynchronous" /> only">Webhook URL. For example: http://admin.sample.com/rest/balance/Received"</param>
        public CustomerAccounts Get(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Get CustomerAccounts Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var retrieveCustomerAccountsHandler = new RetrieveCustomerAccountsHandler();
            return retrieveCustomerAccountsHandler.Process(this);
        }

        object IEnumerator.Current => GetList()[position];

        public CustomerAccount Current => GetList()[position];


        /// <summary>
        /// -1 means "before the first item", so Current is invalid until MoveNext is called.
        /// </summary>
        private int position = -1;

        public void Reset()
        {
            position = -1;
        }

        public bool MoveNext()
        {
            var hasNext = false;
            // Paging is lazy: position moves first, and a new page is fetched only after every
            // loaded item has been used.
            position++;
            if (GetList() != null && position < GetList().Count)
            {
                hasNext = true;
            }
            else
            {
                // An unset hasMoreResults ends the walk like "false".
                if ("true".Equals(GetHasMoreResults()))
                {
                    PopulateQueryInfo();
                    var accounts = Get(GetInvocationContext(), GetInvocationMode(), GetApiEndPoint());
                    // The new page is added to the existing list, so the current position now
                    // points at its first item.
                    GetList().AddRange(accounts.GetList());
                    SetQueryId(accounts.GetQueryId());
                    SetToIndex(accounts.GetToIndex());
                    SetHasMoreResults(accounts.GetHasMoreResults());
                    // False when the fetched page came back empty.
                    hasNext = position < GetList().Count;
                }
            }
            return hasNext;
        }

        private void PopulateQueryInfo()
        {
            if (GetQueryParamData() == null)
                SetQueryParamData(new QueryParamData());
            var queryParam = GetQueryParamData();
            queryParam.SetQueryId(GetQueryId());
            // A null toIndex converts to 0, so the request starts from 1; "40" gives "41".
            var fromIndex = Convert.ToInt32(GetToIndex()) + 1;
            queryParam.SetFromIndex("" + fromIndex);
            // The end of the page is left to the server.
            queryParam.SetToIndex(null);
            SetQueryParamData(queryParam);
        }

        public void Dispose() { }


        /// <summary>
        /// Returns this, so the object is its own enumerator; it is rewound so each loop starts at
        /// the first item.
        /// </summary>
        public IEnumerator<CustomerAccount> GetEnumerator()
        {
            Reset();
            return this;
        }
    }
}
