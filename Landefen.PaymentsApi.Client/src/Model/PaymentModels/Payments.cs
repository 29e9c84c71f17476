/*
 * Holds one page of payment search results and walks them as a self-paging enumerator. Callers set
 * filters through FindBy or ForCustomer, which write into the base class's query-parameter data;
 * Get then hands the object to a retrieval handler that returns a filled Payments. When MoveNext
 * passes the last loaded item and the flag says more results exist, it rewrites the query
 * parameters from the stored query id and end index, fetches the next page and appends it to the
 * same list. The cursor, the list and the paging fields are all state on this one instance, so
 * iterating changes it.
 */
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Handler;
using Landefen.PaymentsApi.Client.Handler.PaymentHandler;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.PaymentModels
{
    [DataContract]
    public class Payments : Base, IEnumerator<Payment>
    {
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger<Payments>();

        [DataMember]
        private List<Payment> list;

        /// <summary>
        /// Counts, flags and indexes arrive as strings; hasMoreResults drives paging and toIndex
        /// sets the next page's start.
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


        public Payments()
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

        public List<Payment> GetList()
        {
            return list;
        }


        public void SetList(List<Payment> list)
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
        /// The list is created on first use; a null argument is added as an entry like any other.
        /// </summary>
        public Payments Add(Payment payment = null)
        {
            if (null == list)
            {
                list = new List<Payment>();
            }

            list.Add(payment);

            return this;
        }

        public new Payments ForClient(string client_key = null)
        {
            base.ForClient(client_key);
            return this;
        }

        public Payments RetrievedBy(string requestor, RequestorType? requestor_type)
        {
            base.RequestedBy(requestor, requestor_type);
            return this;
        }

        public new Payments VideChannel(string channel = null)
        {
            base.VideChannel(channel);
            return this;
        }

        #region Query Param Support

        /// <summary>
        /// Ensures the query data exists, then copies all twelve filter values, nulls included,
        /// overwriting anything set by ForCustomer or an earlier FindBy; a null filter leaves
        /// existing values alone.
        /// </summary>
        public Payments FindBy(FilterData filter)
        {
            if (null == GetQueryParamData())
            {
                SetQueryParamData(new QueryParamData());
            }

            if (null != filter)
            {
                GetQueryParamData().SetIdCustomer(filter.GetIdCustomer());
                GetQueryParamData().SetIdCustomerAccount(filter.GetIdCustomerAccount());
                GetQueryParamData().SetIdFundingAccount(filter.GetIdFundingAccount());
                GetQueryParamData().SetConfirmationNumber(filter.GetConfirmationNumber());
                GetQueryParamData().SetPaymentStatus(filter.GetPaymentStatus());

                GetQueryParamData().SetPaymentScheduleType(filter.GetPaymentScheduleType());

                GetQueryParamData().SetFromDate(filter.GetFromDate());
                GetQueryParamData().SetToDate(filter.GetToDate());
                GetQueryParamData().SetPageSize(filter.GetPageSize());
                GetQueryParamData().SetQueryId(filter.GetQueryId());
                GetQueryParamData().SetFromIndex(filter.GetFromIndex());
                GetQueryParamData().SetToIndex(filter.GetToIndex());
            }
            return this;
        }

        /// <summary>
        /// Sets only the customer id, so calling it after FindBy replaces just that one filter.
        /// </summary>
        public Payments ForCustomer(string ID_CUSTOMER = null)
        {
            if (null == GetQueryParamData())
            {
                SetQueryParamData(new QueryParamData());
            }

            GetQueryParamData().SetIdCustomer(ID_CUSTOMER);
            return this;
        }



        #endregion

        /// <summary>
        /// MoveNext calls this again for each later page and reads the list and paging fields from
        /// the result.
        /// </summary>
        public Payments Get(InvocationContext invocationContext, InvocationMode? invocationMode = null, string apiEndPoint = null)
        {
            log.Debug(m => m($"Get CustomerAccounts Start "));
            WithContext(invocationContext, invocationMode, apiEndPoint);
            RetrievePaymentsHandler handler = new RetrievePaymentsHandler();
            return handler.Process(this);
        }


        #region Enumerable

        /// <summary>
        /// -1 places the cursor before the first item, so MoveNext must run before Current is read.
        /// </summary>
        int position = -1;

        /// <summary>
        /// No bounds check: before the first MoveNext, or after one that returned false, the index
        /// is out of range and the List indexer throws.
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                return GetList()[position];
            }
        }


        public Payment Current
        {
            get
            {
                return GetList()[position];
            }
        }

        public void Reset()
        {
            position = -1;
        }

        public bool MoveNext()
        {

            bool response = false;
            // The cursor advances before the check, so after a false return it stays past the end
            // until Reset.
            position++;
            // GetList() is null until a page is loaded or Add is called; the walk is then empty.
            if (GetList() != null && position < GetList().Count)
            {

                response = true;

            }
            else
            {
                // The server flag is kept as a string and compared with the exact lowercase text
                // "true"; any other value, null included, ends the iteration.
                if ("true".Equals(GetHasMoreResults()))
                {
                    // The paging parameters are rewritten before Get so the request starts after
                    // the current toIndex.
                    PopulateQueryInfo();
                    var payments = this.Get(GetInvocationContext(), GetInvocationMode(), GetApiEndPoint());
                    // New items are appended rather than swapped in, so earlier indexes stay valid
                    // and position now points at the first new item.
                    GetList().AddRange(payments.GetList());
                    // Query id, end index and flag come from the new page so the next refill
                    // continues from it; fromIndex and totalResultsCount keep their first-page
                    // values.
                    this.SetQueryId(payments.GetQueryId());
                    this.SetToIndex(payments.GetToIndex());
                    this.SetHasMoreResults(payments.GetHasMoreResults());
                    // False when the fetched page added no items.
                    response = position < GetList().Count;
                }
            }
            return response;
        }

        /// <summary>
        /// Points the query at the slot after the last loaded one: a toIndex of "25" gives a
        /// fromIndex of "26". Convert.ToInt32 turns a null toIndex into 0, giving "1", and throws
        /// FormatException on non-numeric text.
        /// </summary>
        private void PopulateQueryInfo()
        {
            if (null == GetQueryParamData())
            {
                SetQueryParamData(new QueryParamData());
            }

            QueryParamData queryParam = GetQueryParamData();
            queryParam.SetQueryId(GetQueryId());

            int from = System.Convert.ToInt32(this.GetToIndex());
            from++;

            queryParam.SetFromIndex("" + from);
            // Clears any upper bound left over from FindBy.
            queryParam.SetToIndex(null);

            SetQueryParamData(queryParam);
        }

        /// <summary>
        /// foreach calls this when a loop ends; it leaves the cursor and list as they are.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
        #region Implementation of IEnumerable<out T>
        /// <summary>Returns an enumerator that iterates through the collection.</summary>
        /// <returns>A <see cref="T:System.Collections.Generic.IEnumerator`1" /> that can be used to iterate through the collection.</returns>
        public IEnumerator<Payment> GetEnumerator()
        {
            // Returns the same instance rather than a fresh enumerator, so foreach shares the
            // cursor described above; it is rewound so each loop starts at the first item.
            Reset();
            return this;
        }

        #endregion
    }
}
