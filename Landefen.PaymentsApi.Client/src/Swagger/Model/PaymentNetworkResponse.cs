using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The answer of the payment network to a payment.
    /// </summary>
    [DataContract]
    public class PaymentNetworkResponse
    {
        /// <summary>
        /// The authorization code of the payment network.
        /// </summary>
        [DataMember(Name = "payment_auth_code", EmitDefaultValue = false)]
        public string PaymentAuthCode { get; set; }

        /// <summary>
        /// The response code of the payment network.
        /// </summary>
        [DataMember(Name = "payment_response_code", EmitDefaultValue = false)]
        public string PaymentResponseCode { get; set; }

        /// <summary>
        /// The response message of the payment network.
        /// </summary>
        [DataMember(Name = "payment_response_msg", EmitDefaultValue = false)]
        public string PaymentResponseMsg { get; set; }
    }
}
