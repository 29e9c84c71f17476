using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// One page of a payment setup search.
    /// </summary>
    [DataContract]
    public class PaymentSetupsResponse
    {
        /// <summary>
        /// The payment setups of this page.
        /// </summary>
        [DataMember(Name = "list", EmitDefaultValue = false)]
        public List<PaymentSetupResponse> List { get; set; }

        /// <summary>
        /// The URL of the search; its query_id pages through the same result.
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
        /// How many payment setups the search found in all.
        /// </summary>
        [DataMember(Name = "total_results_count", EmitDefaultValue = false)]
        public string TotalResultsCount { get; set; }

        /// <summary>
        /// "true" when a later page holds more results, otherwise "false".
        /// </summary>
        [DataMember(Name = "has_more_results", EmitDefaultValue = false)]
        public string HasMoreResults { get; set; }
    }
}
