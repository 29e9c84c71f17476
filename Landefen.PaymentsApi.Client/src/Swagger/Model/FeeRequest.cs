using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The fee part of a payment or payment-setup request.
    /// </summary>
    [DataContract]
    public class FeeRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public FeeRequest(string FeeAmount = null)
        {
            this.FeeAmount = FeeAmount;
        }

        /// <summary>
        /// The fee amount charged with the payment.
        /// </summary>
        [DataMember(Name = "fee_amount", EmitDefaultValue = false)]
        public string FeeAmount { get; set; }
    }
}
