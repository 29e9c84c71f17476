using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The schedule of a payment setup, as sent on create and read back in a payment setup.
    /// </summary>
    [DataContract]
    public class PaymentSchedule
    {
        /// <summary>
        /// Every argument is optional, in the order of the model PaymentSchedule; a null member is left out of the JSON body.
        /// </summary>
        public PaymentSchedule(string PaymentRecurringType = null,
            string PaymentRecurringCount = null,
            string PaymentAmountType = null,
            string PaymentStartDate = null,
            string PaymentEndDate = null,
            string PaymentLimitAmount = null,
            string PaymentPlanId = null,
            string PaymentDeferDays = null)
        {
            this.PaymentRecurringType = PaymentRecurringType;
            this.PaymentRecurringCount = PaymentRecurringCount;
            this.PaymentAmountType = PaymentAmountType;
            this.PaymentStartDate = PaymentStartDate;
            this.PaymentEndDate = PaymentEndDate;
            this.PaymentLimitAmount = PaymentLimitAmount;
            this.PaymentPlanId = PaymentPlanId;
            this.PaymentDeferDays = PaymentDeferDays;
        }

        /// <summary>
        /// How often the payment recurs (enum text, e.g. monthly).
        /// </summary>
        [DataMember(Name = "payment_recurring_type", EmitDefaultValue = false)]
        public string PaymentRecurringType { get; set; }

        /// <summary>
        /// How many payments the schedule makes.
        /// </summary>
        [DataMember(Name = "payment_recurring_count", EmitDefaultValue = false)]
        public string PaymentRecurringCount { get; set; }

        /// <summary>
        /// Which amount each payment takes (enum text, e.g. current_balance).
        /// </summary>
        [DataMember(Name = "payment_amount_type", EmitDefaultValue = false)]
        public string PaymentAmountType { get; set; }

        /// <summary>
        /// Date of the first payment, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_start_date", EmitDefaultValue = false)]
        public string PaymentStartDate { get; set; }

        /// <summary>
        /// Date after which no payment is made, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_end_date", EmitDefaultValue = false)]
        public string PaymentEndDate { get; set; }

        /// <summary>
        /// The highest amount one payment may take.
        /// </summary>
        [DataMember(Name = "payment_limit_amount", EmitDefaultValue = false)]
        public string PaymentLimitAmount { get; set; }

        /// <summary>
        /// Identifier of the payment plan.
        /// </summary>
        [DataMember(Name = "payment_plan_id", EmitDefaultValue = false)]
        public string PaymentPlanId { get; set; }

        /// <summary>
        /// Days by which each payment is deferred.
        /// </summary>
        [DataMember(Name = "payment_defer_days", EmitDefaultValue = false)]
        public string PaymentDeferDays { get; set; }
    }
}
