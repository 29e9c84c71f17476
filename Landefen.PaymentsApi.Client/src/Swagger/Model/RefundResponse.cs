using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A refund as the service answers it.
    /// </summary>
    [DataContract]
    public class RefundResponse
    {
        /// <summary>
        /// The id of the refund.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The URL of the refund.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The caller's reference for the refund.
        /// </summary>
        [DataMember(Name = "refund_reference", EmitDefaultValue = false)]
        public string RefundReference { get; set; }

        /// <summary>
        /// The wire text of the refund type.
        /// </summary>
        [DataMember(Name = "refund_type", EmitDefaultValue = false)]
        public string RefundType { get; set; }

        /// <summary>
        /// The amount refunded.
        /// </summary>
        [DataMember(Name = "refund_amount", EmitDefaultValue = false)]
        public string RefundAmount { get; set; }

        /// <summary>
        /// The wire text of the refund status.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Custom fields of the refund, as key-value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The confirmation number the service gave the refund.
        /// </summary>
        [DataMember(Name = "confirmation_number", EmitDefaultValue = false)]
        public string ConfirmationNumber { get; set; }

        /// <summary>
        /// The date the refund is expected to settle.
        /// </summary>
        [DataMember(Name = "expected_refund_settlement_date", EmitDefaultValue = false)]
        public string ExpectedRefundSettlementDate { get; set; }

        /// <summary>
        /// The part of the fee that is refunded.
        /// </summary>
        [DataMember(Name = "fee_refund", EmitDefaultValue = false)]
        public FeeRefundResponse FeeRefund { get; set; }

        /// <summary>
        /// The payment the refund is made from.
        /// </summary>
        [DataMember(Name = "source_payment", EmitDefaultValue = false)]
        public PaymentSnapshotResponse SourcePayment { get; set; }
    }
}
