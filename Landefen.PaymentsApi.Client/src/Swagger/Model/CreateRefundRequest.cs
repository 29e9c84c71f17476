using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for refunding a payment.
    /// </summary>
    [DataContract]
    public class CreateRefundRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public CreateRefundRequest(string RefundReference = null,
            string RefundType = null,
            string RefundAmount = null,
            string Comments = null,
            Dictionary<string, string> CustomFields = null)
        {
            this.RefundReference = RefundReference;
            this.RefundType = RefundType;
            this.RefundAmount = RefundAmount;
            this.Comments = Comments;
            this.CustomFields = CustomFields;
        }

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
        /// The refund memo.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        /// <summary>
        /// Custom fields of the refund, as key-value pairs.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }
    }
}
