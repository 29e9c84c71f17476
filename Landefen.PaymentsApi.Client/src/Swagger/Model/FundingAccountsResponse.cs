using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// One page of a funding-account search.
    /// </summary>
    [DataContract]
    public class FundingAccountsResponse
    {
        /// <summary>
        /// The funding accounts of this page.
        /// </summary>
        [DataMember(Name = "list", EmitDefaultValue = false)]
        public List<FundingAccountResponse> List { get; set; }

        /// <summary>
        /// The URL of the search; its query_id value pages through the same result.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The 1-based index of the first item of this page.
        /// </summary>
        [DataMember(Name = "from_index", EmitDefaultValue = false)]
        public string FromIndex { get; set; }

        /// <summary>
        /// The 1-based index of the last item of this page.
        /// </summary>
        [DataMember(Name = "to_index", EmitDefaultValue = false)]
        public string ToIndex { get; set; }

        /// <summary>
        /// The number of items the search found.
        /// </summary>
        [DataMember(Name = "total_results_count", EmitDefaultValue = false)]
        public string TotalResultsCount { get; set; }

        /// <summary>
        /// "true" when more pages follow, otherwise "false".
        /// </summary>
        [DataMember(Name = "has_more_results", EmitDefaultValue = false)]
        public string HasMoreResults { get; set; }
    }
}
