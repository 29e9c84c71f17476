using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The part of a payment schedule that an update may change.
    /// </summary>
    [DataContract]
    public class PaymentScheduleMinimalRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public PaymentScheduleMinimalRequest(string PaymentLimitAmount = null)
        {
            this.PaymentLimitAmount = PaymentLimitAmount;
        }

        /// <summary>
        /// The highest amount one payment may take.
        /// </summary>
        [DataMember(Name = "payment_limit_amount", EmitDefaultValue = false)]
        public string PaymentLimitAmount { get; set; }
    }
}
