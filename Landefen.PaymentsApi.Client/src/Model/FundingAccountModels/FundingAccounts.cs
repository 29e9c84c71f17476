using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler.FundingAccountHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using System.Collections;
using System.Runtime.Serialization;
using Common.Logging;

namespace Landefen.PaymentsApi.Client.Model.FundingAccountModels
{
    /// <summary>
    /// Holds one page of funding accounts and doubles as its own enumerator; MoveNext fetches
    /// further pages from the service on demand.
    /// </summary>
    [DataContract]
    public class FundingAccounts : Base, IEnumerator<FundingAccount>
    {
        /// <summary>
        /// A list of funding accounts.
        /// </summary>
        [DataMember]
        private List<FundingAccount> list;

        /// <summary>
        /// Paging values arrive as strings and are only converted where needed, such as toIndex
        /// when the next page is requested.
        /// </summary>
        [DataMember]
        private string totalResultsCount;

        [DataMember]
        private string hasMoreResults;

        [DataMember]
        private string url;

        [DataMember]
        private string queryId;

        [DataMember]
        private string fromIndex;

        [DataMember]
        private string toIndex;

        /// <summary>
        /// Starts at -1 so the first MoveNext moves to index 0, as IEnumerator requires.
        /// </summary>
        private int position = -1;
        public FundingAccounts()
        {
        }

        public string GetQueryId()
        {
            return queryId;
        }

        public void SetQueryId(string queryId)
        {
            this.queryId = queryId;
        }

        public List<FundingAccount> GetList()
        {
            return list;
        }

        public void SetList(List<FundingAccount> list)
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
        /// sample usage fundingAccounts.Add(new FundingAccount().WithDetails(...)
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public FundingAccounts Add(FundingAccount account = null)
        {
            if (this.list == null)
            {
                this.list = new List<FundingAccount>();
            }
            // A null account is added as a null entry; the list is created lazily on first add.
            this.list.Add(account);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="client_key"> A unique string assigned to each client by Landefen.
        /// Mandatory.</param>
        public new FundingAccounts ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="requestor"> Email address of the person creating this funding account.
        /// Mandatory.</param>
        /// <param name="requestor_type"> Whether the requestor is a CUSTOMER or ORGANIZATION. 
        /// For a self service system that allows end customers to add their own funding 
        /// accounts use CUSTOMER. Every other situation should set this to ORGANIZATION.
        ///  CUSTOMER | ORGANIZATION
        /// Mandatory.</param>
        /// <returns></returns>
        public FundingAccounts RetrievedBy(string requestor, Nullable<RequestorType> requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="channel"> The channel through which the payment was made. 
        /// This is optional 
        /// but strongly recommended to be populated and must have a value that was 
        /// agreed upon 
        /// with Landefen prior to their being any attempts to change or 
        /// add funding account. </param>
        /// <returns></returns>
        public new FundingAccounts VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="filter">  accountNumber String (Optional)
        /// fundingAccountStatus FundingAccountStatus (Optional)
        /// abaRoutingNumber String (Optional)
        /// accountType FundingAccountType (Optional) 
        /// accountSubtype FundingAccountSubtype (Optional) 
        /// PageSize integer (Optional) 
        /// queryId String (Optional) 
        /// fromIndex integer (Optional) 
        /// toIndex integer (Optional) </param>
        /// <returns></returns>
        public FundingAccounts FindBy(FilterData filter)
        {
            // Both form and query parameter holders are created even when the filter is null, so
            // later requests always find them.
            if (GetFormParamData() == null)
            {
                this.SetFormParamData(new FormParamData());
            }

            if (GetQueryParamData() == null)
            {
                this.SetQueryParamData(new QueryParamData());
            }
            if (filter != null)
            {
                // Account filters go into form parameters, while page size, query id and index
                // bounds go into query parameters.
                GetFormParamData().SetFundingAccountNumber(filter.GetaccountNumber());
                GetFormParamData().SetFundingAccountStatus(filter.GetFundingAccountStatus());
                GetFormParamData().SetAbaRoutingNumber(filter.GetAbaRoutingNumber());
                GetFormParamData().SetAccountType(filter.GetAccountType());
                GetFormParamData().SetAccountSubtype(filter.GetAccountSubtype());
                GetQueryParamData().SetPageSize(filter.GetPageSize());
                GetQueryParamData().SetQueryId(filter.GetQueryId());
                GetQueryParamData().SetFromIndex(filter.GetFromIndex());
                GetQueryParamData().SetToIndex(filter.GetToIndex());
            }
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ID_CUSTOMER"> This should match the identifier generated for the customer
        /// </param>
        /// <returns></returns>
        public FundingAccounts ForCustomer(string ID_CUSTOMER = null)
        {
            if (GetPathParamData() == null)
            {
                SetPathParamData(new PathParamData());
            }
            GetPathParamData().SetIdCustomer(ID_CUSTOMER);
            return this;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="invocationContext"> Context container through which requests to the API 
        /// are made. Contexts contains all information required to authenticate requests 
        /// and provides information regarding the target organization, client 
        /// and environment for each invocation.</param>
        /// <param name="invocationMode"> DIRECT | BATCH
        /// Direct is for calls that execute in real-time, immediately results are returned.
        /// Batch is where data is assembled and committed to the Landefen API at a later time.
        /// Bath invocation returns an immediate result, with the actual result of the operation available later.
        /// </param>
        /// <param name="apiEndPoint"> apiEndPoint are a predetermined URLs that serve as 
        /// entry points into Landefen network.</param>
        /// <returns></returns>
        public FundingAccounts Get(InvocationContext invocationContext, Nullable<InvocationMode> invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m("Get CustomerAccounts Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            RetrieveFundingAccountsHandler retrieveFundingAccountsHandler = new RetrieveFundingAccountsHandler();
            return retrieveFundingAccountsHandler.Process(this);
        }


        /// <summary>
        /// Reads through the current list and position; calling it before MoveNext or after it
        /// returned false throws, because position is outside the list.
        /// </summary>
        object IEnumerator.Current
        {
            get { return GetList()[position]; }
        }

        public FundingAccount Current
        {
            get { return GetList()[position]; }
        }

        public void Reset()
        {
            position = -1;
        }

        /// <summary>
        /// When the local list is exhausted and the service reported more results, the next page is
        /// fetched and appended, so the list grows across the whole walk and Reset replays it
        /// without refetching.
        /// </summary>
        public bool MoveNext()
        {
            bool hasNext = false;
            position++;
            if (GetList() != null && position < GetList().Count)
            {
                hasNext = true;
            }
            else if ("true".Equals(GetHasMoreResults()))
            {
                PopulateQueryInfo();
                FundingAccounts fundingAccounts = this.Get(GetInvocationContext(), GetInvocationMode(), GetApiEndPoint());
                // Only the query id, the end index and the more-results flag are copied from the
                // new page; the total count and the start index keep their first-page values.
                this.GetList().AddRange(fundingAccounts.GetList());
                this.SetQueryId(fundingAccounts.GetQueryId());
                this.SetToIndex(fundingAccounts.GetToIndex());
                this.SetHasMoreResults(fundingAccounts.GetHasMoreResults());

                // False when the fetched page is empty, so Current is never read past the end.
                hasNext = position < GetList().Count;
            }
            return hasNext;
        }

        private void PopulateQueryInfo()
        {
            if (GetQueryParamData() == null)
            {
                SetQueryParamData(new QueryParamData());
            }
            QueryParamData query = GetQueryParamData();
            query.SetQueryId(GetQueryId());
            // The next page starts one past the last index received, e.g. toIndex "20" gives
            // fromIndex "21"; a null toIndex converts to 0 and gives 1.
            int fromIndex = Convert.ToInt32(GetToIndex()) + 1;
            query.SetFromIndex(fromIndex + "");
            // The end index is cleared so the service picks the end of the next page.
            query.SetToIndex(null);

            SetQueryParamData(query);
        }


        public void Dispose()
        {
        }

        /// <summary>
        /// Returns this same object rather than a fresh enumerator, rewound so each loop starts at
        /// the first item.
        /// </summary>
        public IEnumerator<FundingAccount> GetEnumerator()
        {
            Reset();
            return this;
        }

        private static readonly ILog log = LogManager.GetLogger<FundingAccounts>();

    }
}
