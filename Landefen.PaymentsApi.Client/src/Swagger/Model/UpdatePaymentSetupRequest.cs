using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for changing a payment setup; null members are left out, so they stay unchanged.
    /// </summary>
    [DataContract]
    public class UpdatePaymentSetupRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public UpdatePaymentSetupRequest(FundingAccountMinimalRequest FundingAccount = null,
            PaymentScheduleMinimalRequest PaymentSchedule = null,
            string Comments = null)
        {
            this.FundingAccount = FundingAccount;
            this.PaymentSchedule = PaymentSchedule;
            this.Comments = Comments;
        }

        /// <summary>
        /// The funding account to pay from, by id.
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public FundingAccountMinimalRequest FundingAccount { get; set; }

        /// <summary>
        /// The new payment limit amount of the schedule.
        /// </summary>
        [DataMember(Name = "payment_schedule", EmitDefaultValue = false)]
        public PaymentScheduleMinimalRequest PaymentSchedule { get; set; }

        /// <summary>
        /// The memo of the payment setup.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
