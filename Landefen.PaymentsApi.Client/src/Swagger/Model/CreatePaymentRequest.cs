using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for creating a payment from a funding account to a customer account.
    /// </summary>
    [DataContract]
    public class CreatePaymentRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public CreatePaymentRequest(string Amount = null,
            string CardCvvNumber = null,
            string PaymentDate = null,
            string PaymentRequestDate = null,
            string PaymentAmountType = null,
            FeeRequest Fee = null,
            CustomerMinimalRequest Customer = null,
            FundingAccountMinimalRequest FundingAccount = null,
            CustomerAccountMinimalRequest CustomerAccount = null,
            string PaymentReference = null,
            string Comments = null,
            Dictionary<string, string> CustomFields = null)
        {
            this.Amount = Amount;
            this.CardCvvNumber = CardCvvNumber;
            this.PaymentDate = PaymentDate;
            this.PaymentRequestDate = PaymentRequestDate;
            this.PaymentAmountType = PaymentAmountType;
            this.Fee = Fee;
            this.Customer = Customer;
            this.FundingAccount = FundingAccount;
            this.CustomerAccount = CustomerAccount;
            this.PaymentReference = PaymentReference;
            this.Comments = Comments;
            this.CustomFields = CustomFields;
        }

        /// <summary>
        /// The payment amount.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public string Amount { get; set; }

        /// <summary>
        /// The card verification value, when the funding account is a card.
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

        /// <summary>
        /// The payment date, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_date", EmitDefaultValue = false)]
        public string PaymentDate { get; set; }

        /// <summary>
        /// The payment request date, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_request_date", EmitDefaultValue = false)]
        public string PaymentRequestDate { get; set; }

        /// <summary>
        /// The wire text of the payment amount type.
        /// </summary>
        [DataMember(Name = "payment_amount_type", EmitDefaultValue = false)]
        public string PaymentAmountType { get; set; }

        /// <summary>
        /// The fee charged with the payment.
        /// </summary>
        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public FeeRequest Fee { get; set; }

        /// <summary>
        /// The customer who pays.
        /// </summary>
        [DataMember(Name = "customer", EmitDefaultValue = false)]
        public CustomerMinimalRequest Customer { get; set; }

        /// <summary>
        /// The funding account the payment is drawn from.
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public FundingAccountMinimalRequest FundingAccount { get; set; }

        /// <summary>
        /// The customer account the payment is made to.
        /// </summary>
        [DataMember(Name = "customer_account", EmitDefaultValue = false)]
        public CustomerAccountMinimalRequest CustomerAccount { get; set; }

        /// <summary>
        /// The caller's reference for the payment.
        /// </summary>
        [DataMember(Name = "payment_reference", EmitDefaultValue = false)]
        public string PaymentReference { get; set; }

        /// <summary>
        /// The payment memo.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        /// <summary>
        /// Custom fields of the payment, as key-value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }
    }
}
