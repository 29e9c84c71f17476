using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// One page of customer accounts, or the customer accounts nested in a customer.
    /// </summary>
    [DataContract]
    public class CustomerAccountsResponse
    {
        /// <summary>
        /// The customer accounts on this page.
        /// </summary>
        [DataMember(Name = "list", EmitDefaultValue = false)]
        public List<CustomerAccountResponse> List { get; set; }

        /// <summary>
        /// URL of the result; it ends in ?query_id=... for paging.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// 1-based index of the first item on this page.
        /// </summary>
        [DataMember(Name = "from_index", EmitDefaultValue = false)]
        public string FromIndex { get; set; }

        /// <summary>
        /// 1-based index of the last item on this page.
        /// </summary>
        [DataMember(Name = "to_index", EmitDefaultValue = false)]
        public string ToIndex { get; set; }

        /// <summary>
        /// Number of items in the whole result.
        /// </summary>
        [DataMember(Name = "total_results_count", EmitDefaultValue = false)]
        public string TotalResultsCount { get; set; }

        /// <summary>
        /// "true" when more pages follow.
        /// </summary>
        [DataMember(Name = "has_more_results", EmitDefaultValue = false)]
        public string HasMoreResults { get; set; }
    }
}
