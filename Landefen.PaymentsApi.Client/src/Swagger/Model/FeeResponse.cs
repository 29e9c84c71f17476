using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The fee of a payment or payment setup as the service answers it.
    /// </summary>
    [DataContract]
    public class FeeResponse
    {
        /// <summary>
        /// The id of the fee payment.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The URL of the fee payment.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The fee amount.
        /// </summary>
        [DataMember(Name = "fee_amount", EmitDefaultValue = false)]
        public string FeeAmount { get; set; }

        /// <summary>
        /// The wire text of the fee type.
        /// </summary>
        [DataMember(Name = "fee_type", EmitDefaultValue = false)]
        public string FeeType { get; set; }
    }
}
