using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The fee part of a refund as the service answers it.
    /// </summary>
    [DataContract]
    public class FeeRefundResponse
    {
        /// <summary>
        /// The fee amount refunded.
        /// </summary>
        [DataMember(Name = "fee_refund_amount", EmitDefaultValue = false)]
        public string FeeRefundAmount { get; set; }

        /// <summary>
        /// The wire text of the fee type.
        /// </summary>
        [DataMember(Name = "fee_type", EmitDefaultValue = false)]
        public string FeeType { get; set; }
    }
}
