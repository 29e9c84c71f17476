using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Logging;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.CustomerHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;

namespace Landefen.PaymentsApi.Client.Model.CustomerModels
{
    /// <summary>
    ///     Customers Class represents a list of customers.
    /// </summary>
    [DataContract]
    public class Customers : Base, IEnumerator<Customer>
    {
        /// <summary>
        /// Shared logger for every Customers list.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<Customers>();

        /// <summary>
        /// Null until Add is called or a response fills it; enumeration calls GetList().Count, so
        /// it assumes the list is already set.
        /// </summary>
        [DataMember] private List<Customer> list;

        /// <summary>
        /// Counts, flags and indexes are kept as strings, just as they arrive from the server.
        /// </summary>
        [DataMember] private string totalResultsCount;

        /// <summary>
        /// Paging goes on only while this holds exactly "true"; the comparison is case-sensitive.
        /// </summary>
        [DataMember] private string hasMoreResults;

        [DataMember] private string url;

        [DataMember] private string queryId;

        [DataMember] private string fromIndex;

        /// <summary>
        /// Index of the last record fetched so far; the next page starts one after it.
        /// </summary>
        [DataMember] private string toIndex;


        public Customers() { }

        public string GetQueryId()
        {
            return queryId;
        }

        public void SetQueryId(string queryId)
        {
            this.queryId = queryId;
        }

        public List<Customer> GetList()
        {
            return list;
        }

        public void SetList(List<Customer> list)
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
        ///     Adds Customer to customer list
        /// </summary>
        /// <param name="customer">Customer to add between list.<see cref="Customer" /> for more info</param>
        public Customers Add(Customer customer = null)
        {
            // Created on first use, so Add also works on a new, empty Customers.
            if (list == null)
                list = new List<Customer>();
            // A null customer is accepted and added to the list.
            list.Add(customer);
            return this;
        }

        /// <summary>
        ///     Adds Customer helper precondition data.
        /// </summary>
        /// <param name="client_key">Client_key of the client</param>
        public new Customers ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        ///     Sets metadata for customer to retrieve
        /// </summary>
        /// <param name="requestor">Requestor is identifier of request invocator preferrably email.</param>
        /// <param name="requestor_type">Valid values are person,system.</param>
        /// <returns>
        /// <see cref="Customers" />.
        /// </returns>
        public Customers RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            RequestedBy(requestor, requestor_type);
            return this;
        }

        /// <summary>
        ///     Setting this header from client allows Landefen system to generate a sub log for given channel,.Refer Http Swagger
        ///     Specification
        /// </summary>
        /// <param name="channel">Log name </param>
        public new Customers VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        ///     Finds a customer based on input filter .
        /// </summary>
        /// <param name="filter">filter for finding customer.<see cref="FilterData" /> for more info.</param>
        public Customers FindBy(FilterData filter)
        {
            // Both parameter holders are created even when filter is null, so a later Get always
            // finds them.
            if (GetFormParamData() == null)
                SetFormParamData(new FormParamData());
            if (GetQueryParamData() == null)
                SetQueryParamData(new QueryParamData());
            if (filter != null)
            {
                // Filter values are copied over as they are, so a null in the filter clears the
                // matching search parameter.
                GetFormParamData().SetCustomerReference(filter.GetCustomerReference());
                GetFormParamData().SetEmail(filter.GetEmail());
                GetFormParamData().SetSsn(filter.GetSsn());
                GetFormParamData().SetCustomerAccountNumber(filter.GetaccountNumber());
                GetFormParamData().SetCustomerStatus(filter.GetCustomerStatus());
                // Page size and index range go into the query string, while the search criteria go
                // into the form data.
                GetQueryParamData().SetPageSize(filter.GetPageSize());
                GetQueryParamData().SetQueryId(filter.GetQueryId());
                GetQueryParamData().SetFromIndex(filter.GetFromIndex());
                GetQueryParamData().SetToIndex(filter.GetToIndex());
            }
            return this;
        }

        /// <summary>
        ///     Retrieve Customer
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
        public Customers Get(InvocationContext invocationContext, InvocationMode? invocationMode = null,
            string apiEndPoint = null)
        {
            log.Debug(m => m("Get Customers Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            var retrieveCustomersHandler = new RetrieveCustomersHandler();
            return retrieveCustomersHandler.Process(this);
        }

        /// <summary>
        /// Reading Current before the first MoveNext uses index -1, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        object IEnumerator.Current => GetList()[position];

        public Customer Current => GetList()[position];

        /// <summary>
        /// Starts at -1 so that the first MoveNext moves to index 0.
        /// </summary>
        private int position = -1;


        public void Reset()
        {
            position = -1;
        }


        /// <summary>
        /// Paging is lazy: once the loaded items are used up and the server said more exist, the
        /// next page is fetched and added to the list.
        /// </summary>
        public bool MoveNext()
        {
            var hasNext = false;
            // The step always comes first, so position may pass Count and then reads the first
            // newly added item if a page is fetched.
            position++;
            if (GetList() != null && position < GetList().Count)
            {
                hasNext = true;
            }
            else
            {
                // A hasMoreResults that was never set ends the walk like "false".
                if ("true".Equals(GetHasMoreResults()))
                {
                    PopulateQueryInfo();
                    // The call reuses the context and mode saved by the first Get, so it runs with
                    // the same client and requestor.
                    var customers = Get(GetInvocationContext(), GetInvocationMode(), GetApiEndPoint());
                    // Pages are added to one growing list, so earlier items stay and Reset walks
                    // through everything fetched so far.
                    GetList().AddRange(customers.GetList());
                    // The query id from the reply is taken over so later pages continue the same
                    // search.
                    SetQueryId(customers.GetQueryId());
                    SetToIndex(customers.GetToIndex());
                    SetHasMoreResults(customers.GetHasMoreResults());
                    // False when the fetched page held no items.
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
            // Convert.ToInt32 returns 0 for a null toIndex, so fromIndex then becomes 1; with
            // toIndex "20" the next request asks from "21".
            var fromIndex = Convert.ToInt32(GetToIndex()) + 1;
            queryParam.SetFromIndex("" + fromIndex);
            // Clearing toIndex leaves the server to set where the page ends.
            queryParam.SetToIndex(null);
            SetQueryParamData(queryParam);
        }

        /// <summary>
        /// Nothing to release; it exists only to meet IEnumerator.
        /// </summary>
        public void Dispose() { }


        /// <summary>
        /// The enumerator is this object, so two loops at once share one position; it is rewound so
        /// each loop starts at the first item.
        /// </summary>
        public IEnumerator<Customer> GetEnumerator()
        {
            Reset();
            return this;
        }
    }
}
