using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A payment as the service answers it.
    /// </summary>
    [DataContract]
    public class PaymentResponse
    {
        /// <summary>
        /// The id of the payment.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The URL of the payment.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The caller's reference for the payment.
        /// </summary>
        [DataMember(Name = "payment_reference", EmitDefaultValue = false)]
        public string PaymentReference { get; set; }

        /// <summary>
        /// The wire text of the payment amount type.
        /// </summary>
        [DataMember(Name = "payment_amount_type", EmitDefaultValue = false)]
        public string PaymentAmountType { get; set; }

        /// <summary>
        /// The payment amount.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public string Amount { get; set; }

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
        /// The card verification value.
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

        /// <summary>
        /// The fee charged with the payment.
        /// </summary>
        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public FeeResponse Fee { get; set; }

        /// <summary>
        /// The wire text of the payment status.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Custom fields of the payment, as key-value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The funding account the payment is drawn from.
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public FundingAccountSnapshotResponse FundingAccount { get; set; }

        /// <summary>
        /// The customer account the payment is made to.
        /// </summary>
        [DataMember(Name = "customer_account", EmitDefaultValue = false)]
        public CustomerAccountSnapshotResponse CustomerAccount { get; set; }

        /// <summary>
        /// The customer who pays.
        /// </summary>
        [DataMember(Name = "customer", EmitDefaultValue = false)]
        public CustomerSnapshotResponse Customer { get; set; }

        /// <summary>
        /// The confirmation number the service gave the payment.
        /// </summary>
        [DataMember(Name = "confirmation_number", EmitDefaultValue = false)]
        public string ConfirmationNumber { get; set; }

        /// <summary>
        /// The three-letter currency code.
        /// </summary>
        [DataMember(Name = "currency_code3d", EmitDefaultValue = false)]
        public string CurrencyCode3d { get; set; }

        /// <summary>
        /// The date the payment is expected to settle.
        /// </summary>
        [DataMember(Name = "expected_payment_settlement_date", EmitDefaultValue = false)]
        public string ExpectedPaymentSettlementDate { get; set; }

        /// <summary>
        /// The date the payment was entered.
        /// </summary>
        [DataMember(Name = "payment_entry_date", EmitDefaultValue = false)]
        public string PaymentEntryDate { get; set; }

        /// <summary>
        /// The wire text of the payment method.
        /// </summary>
        [DataMember(Name = "payment_method", EmitDefaultValue = false)]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// The date the payment was returned.
        /// </summary>
        [DataMember(Name = "payment_return_date", EmitDefaultValue = false)]
        public string PaymentReturnDate { get; set; }

        /// <summary>
        /// The wire text of the payment schedule type.
        /// </summary>
        [DataMember(Name = "payment_schedule_type", EmitDefaultValue = false)]
        public string PaymentScheduleType { get; set; }

        /// <summary>
        /// The return code of a returned payment.
        /// </summary>
        [DataMember(Name = "return_code", EmitDefaultValue = false)]
        public string ReturnCode { get; set; }
    }
}
