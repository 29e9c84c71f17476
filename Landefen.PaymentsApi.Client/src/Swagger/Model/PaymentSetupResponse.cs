using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A payment setup as the service returns it.
    /// </summary>
    [DataContract]
    public class PaymentSetupResponse
    {
        /// <summary>
        /// The service's identifier of the payment setup.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The full URL of the payment setup.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The caller's own reference for the payment setup.
        /// </summary>
        [DataMember(Name = "payment_setup_reference", EmitDefaultValue = false)]
        public string PaymentSetupReference { get; set; }

        /// <summary>
        /// The amount of each payment.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public string Amount { get; set; }

        /// <summary>
        /// Card Verification Value of a card funding account.
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

        /// <summary>
        /// The schedule type of the setup (enum text, e.g. recurring).
        /// </summary>
        [DataMember(Name = "payment_setup_schedule_type", EmitDefaultValue = false)]
        public string PaymentSetupScheduleType { get; set; }

        /// <summary>
        /// When and how often the payments are made.
        /// </summary>
        [DataMember(Name = "payment_schedule", EmitDefaultValue = false)]
        public PaymentSchedule PaymentSchedule { get; set; }

        /// <summary>
        /// The fee charged with each payment.
        /// </summary>
        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public FeeResponse Fee { get; set; }

        /// <summary>
        /// The status of the payment setup (enum text, e.g. active).
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Custom fields of the payment setup, as key value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The funding account paid from.
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public FundingAccountSnapshotResponse FundingAccount { get; set; }

        /// <summary>
        /// The customer account paid to.
        /// </summary>
        [DataMember(Name = "customer_account", EmitDefaultValue = false)]
        public CustomerAccountSnapshotResponse CustomerAccount { get; set; }

        /// <summary>
        /// The paying customer.
        /// </summary>
        [DataMember(Name = "customer", EmitDefaultValue = false)]
        public CustomerSnapshotResponse Customer { get; set; }

        /// <summary>
        /// The confirmation number of the payment setup.
        /// </summary>
        [DataMember(Name = "confirmation_number", EmitDefaultValue = false)]
        public string ConfirmationNumber { get; set; }

        /// <summary>
        /// The three-letter currency code.
        /// </summary>
        [DataMember(Name = "currency_code3d", EmitDefaultValue = false)]
        public string CurrencyCode3d { get; set; }

        /// <summary>
        /// How the payments are made (enum text).
        /// </summary>
        [DataMember(Name = "payment_method", EmitDefaultValue = false)]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// Date of the next payment, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "next_payment_date", EmitDefaultValue = false)]
        public string NextPaymentDate { get; set; }

        /// <summary>
        /// Date the payment setup was entered, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_setup_entry_date", EmitDefaultValue = false)]
        public string PaymentSetupEntryDate { get; set; }
    }
}
