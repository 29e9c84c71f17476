using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for creating a recurring payment setup.
    /// </summary>
    [DataContract]
    public class CreatePaymentSetupRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public CreatePaymentSetupRequest(string PaymentSetupReference = null,
            string PaymentSetupScheduleType = null,
            string Amount = null,
            string CardCvvNumber = null,
            FeeRequest Fee = null,
            CustomerMinimalRequest Customer = null,
            FundingAccountMinimalRequest FundingAccount = null,
            CustomerAccountMinimalRequest CustomerAccount = null,
            PaymentSchedule PaymentSchedule = null,
            Dictionary<string, string> CustomFields = null,
            string Comments = null)
        {
            this.PaymentSetupReference = PaymentSetupReference;
            this.PaymentSetupScheduleType = PaymentSetupScheduleType;
            this.Amount = Amount;
            this.CardCvvNumber = CardCvvNumber;
            this.Fee = Fee;
            this.Customer = Customer;
            this.FundingAccount = FundingAccount;
            this.CustomerAccount = CustomerAccount;
            this.PaymentSchedule = PaymentSchedule;
            this.CustomFields = CustomFields;
            this.Comments = Comments;
        }

        /// <summary>
        /// The caller's own reference for the payment setup.
        /// </summary>
        [DataMember(Name = "payment_setup_reference", EmitDefaultValue = false)]
        public string PaymentSetupReference { get; set; }

        /// <summary>
        /// The schedule type of the setup (enum text, e.g. recurring).
        /// </summary>
        [DataMember(Name = "payment_setup_schedule_type", EmitDefaultValue = false)]
        public string PaymentSetupScheduleType { get; set; }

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
        /// The fee charged with each payment.
        /// </summary>
        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public FeeRequest Fee { get; set; }

        /// <summary>
        /// The paying customer, by id.
        /// </summary>
        [DataMember(Name = "customer", EmitDefaultValue = false)]
        public CustomerMinimalRequest Customer { get; set; }

        /// <summary>
        /// The funding account paid from, by id.
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public FundingAccountMinimalRequest FundingAccount { get; set; }

        /// <summary>
        /// The customer account paid to, by id.
        /// </summary>
        [DataMember(Name = "customer_account", EmitDefaultValue = false)]
        public CustomerAccountMinimalRequest CustomerAccount { get; set; }

        /// <summary>
        /// When and how often the payments are made.
        /// </summary>
        [DataMember(Name = "payment_schedule", EmitDefaultValue = false)]
        public PaymentSchedule PaymentSchedule { get; set; }

        /// <summary>
        /// Custom fields of the payment setup, as key value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The memo of the payment setup.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
