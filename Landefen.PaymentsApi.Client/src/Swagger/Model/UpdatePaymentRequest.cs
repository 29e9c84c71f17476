using System;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for changing a scheduled payment. Every member has EmitDefaultValue = false,
    /// and Newtonsoft.Json honours DataContract attributes, so a null member is left out of the
    /// JSON body rather than sent as null. This is how PaymentDate and PaymentRequestDate express
    /// that no change is needed.
    /// </summary>
    [DataContract]
    public class UpdatePaymentRequest :  IEquatable<UpdatePaymentRequest>
    {
         

        /// <summary>
        /// Serialized as payment_amount_type. It sits ahead of the constructor but is set, printed,
        /// compared and hashed like the other members. It is a plain string here, not an enum.
        /// </summary>
        [DataMember(Name = "payment_amount_type", EmitDefaultValue = false)]
        public string PaymentAmountType { get; set; }

        /// <summary>
        /// Every argument is optional, so new UpdatePaymentRequest() gives a request with every
        /// member null. The parameter names match the property names, so each assignment below
        /// needs this. to avoid assigning a parameter to itself.
        /// </summary>
        public UpdatePaymentRequest(
                  string Comments = null
                  , 
                  Dictionary<string, string> CustomFields = null
                  , 
                  FeeRequest Fee = null
                  , 
                  string Amount = null
                  , 
                  string CardCvvNumber = null
                  , 
                  string PaymentDate = null
                  , 
                  string PaymentRequestDate = null
                  , 
                  string PaymentAmountType = null
                  , 
                  UpdatePaymentFundingAccountMinimalRequest FundingAccount = null
           )
        {
            
            this.Comments = Comments;
            
            this.CustomFields = CustomFields;
            
            this.Fee = Fee;
            
            this.Amount = Amount;
            
            this.CardCvvNumber = CardCvvNumber;
            
            this.PaymentDate = PaymentDate;
            
            this.PaymentRequestDate = PaymentRequestDate;
            
            this.PaymentAmountType = PaymentAmountType;
            
            this.FundingAccount = FundingAccount;
        }

        /// <summary>
        /// The Payment Memo for the Payment. This memo can be a maximum of 100 characters.
        /// </summary>
        /// <value>The Payment Memo for the Payment. This memo can be a maximum of 100 characters.</value>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
        /// <summary>
        /// Custom Fields for the Payment. There can be a maximum of 10 custom fields. As with all GPN object, all the Custom Fields are key value dictionaries.
        /// </summary>
        /// <value>Custom Fields for the Payment. There can be a maximum of 10 custom fields. As with all GPN object, all the Custom Fields are key value dictionaries.</value>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }
        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public FeeRequest Fee { get; set; }
        /// <summary>
        /// The Payment Amount for the Payment. Payment amount includes the principal and the fee amount.
        /// </summary>
        /// <value>The Payment Amount for the Payment. Payment amount includes the principal and the fee amount.</value>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public string Amount { get; set; }
        /// <summary>
        /// Card Verfication Value (CVV) number. CardCvvNumber is required if the customer has previously processed the payment on the checkout page. CVV must be a number starting with a non-zero number and should be 3 or 4 digits in length.
        /// </summary>
        /// <value>Card Verfication Value (CVV) number. CardCvvNumber is required if the customer has previously processed the payment on the checkout page. CVV must be a number starting with a non-zero number and should be 3 or 4 digits in length.</value>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }
        /// <summary>
        /// Payment Date. PaymentDate must be after the PaymentRequestDate, must be a business day. Null if not required to update date. Set corresponding one day later date in sandbox to verify.
        /// </summary>
        /// <value>Payment Date. PaymentDate must be after the PaymentRequestDate, must be a business day. Null if not required to update date. Set corresponding one day later date in sandbox to verify.</value>
        [DataMember(Name = "payment_date", EmitDefaultValue = false)]
        public string PaymentDate { get; set; }
        /// <summary>
        /// DEPRECATED. Payment Request Date. PaymentRequestDate must be after the PaymentEntryDate. A Payment requeset for the current day must be updated before the processing cut off times for that day. Null if not required to update date.
        /// </summary>
        /// <value>DEPRECATED. Payment Request Date. PaymentRequestDate must be after the PaymentEntryDate. A Payment requeset for the current day must be updated before the processing cut off times for that day. Null if not required to update date.</value>
        [DataMember(Name = "payment_request_date", EmitDefaultValue = false)]
        public string PaymentRequestDate { get; set; }

        /// <summary>
        /// Gets or Sets FundingAccount
        /// </summary>
        [DataMember(Name = "funding_account", EmitDefaultValue = false)]
        public UpdatePaymentFundingAccountMinimalRequest FundingAccount { get; set; }
        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This is readable debug text, not the wire format. Members are appended as they are,
            // CardCvvNumber included. A null member prints as an empty value, and CustomFields
            // prints the dictionary's type name rather than its entries.
            var sb = new StringBuilder();
            sb.Append("class UpdatePaymentRequest {\n");
            sb.Append("  Comments: ").Append(Comments).Append("\n");
            sb.Append("  CustomFields: ").Append(CustomFields).Append("\n");
            sb.Append("  Fee: ").Append(Fee).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  CardCvvNumber: ").Append(CardCvvNumber).Append("\n");
            sb.Append("  PaymentDate: ").Append(PaymentDate).Append("\n");
            sb.Append("  PaymentRequestDate: ").Append(PaymentRequestDate).Append("\n");
            sb.Append("  PaymentAmountType: ").Append(PaymentAmountType).Append("\n");
            sb.Append("  FundingAccount: ").Append(FundingAccount).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Unlike ToString, this uses the names in the DataMember attributes (comments,
            // custom_fields and so on) and drops null members. The indentation is only there for
            // reading.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null or a different type becomes null through the as cast, and the typed overload
            // then returns false.
            return Equals(input as UpdatePaymentRequest);
        }

        /// <summary>
        /// Returns true if UpdatePaymentRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of UpdatePaymentRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(UpdatePaymentRequest input)
        {
            if (input == null)
                return false;

            // A member matches when both sides hold the same reference, which covers both being
            // null, or when the left side is non-null and Equals the right. A null on only one
            // side never matches. CustomFields is compared entry by entry in enumeration order
            // through SequenceEqual.
            return 
                (
                    this.Comments == input.Comments ||
                    (this.Comments != null &&
                    this.Comments.Equals(input.Comments))
                ) && 
                (
                    this.CustomFields == input.CustomFields ||
                    this.CustomFields != null &&
                    input.CustomFields != null &&
                    this.CustomFields.SequenceEqual(input.CustomFields)
                ) && 
                (
                    this.Fee == input.Fee ||
                    (this.Fee != null &&
                    this.Fee.Equals(input.Fee))
                ) && 
                (
                    this.Amount == input.Amount ||
                    (this.Amount != null &&
                    this.Amount.Equals(input.Amount))
                ) && 
                (
                    this.CardCvvNumber == input.CardCvvNumber ||
                    (this.CardCvvNumber != null &&
                    this.CardCvvNumber.Equals(input.CardCvvNumber))
                ) && 
                (
                    this.PaymentDate == input.PaymentDate ||
                    (this.PaymentDate != null &&
                    this.PaymentDate.Equals(input.PaymentDate))
                ) && 
                (
                    this.PaymentRequestDate == input.PaymentRequestDate ||
                    (this.PaymentRequestDate != null &&
                    this.PaymentRequestDate.Equals(input.PaymentRequestDate))
                ) && 
                (
                    this.PaymentAmountType == input.PaymentAmountType ||
                    (this.PaymentAmountType != null &&
                    this.PaymentAmountType.Equals(input.PaymentAmountType))
                ) && 
                (
                    this.FundingAccount == input.FundingAccount ||
                    (this.FundingAccount != null &&
                    this.FundingAccount.Equals(input.FundingAccount))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            
            // Starts at 41 and folds in each non-null member as hash * 59 + memberHash. Null
            // members are skipped, not counted as zero. With only Comments set, the result is 41 *
            // 59 + Comments.GetHashCode(), that is 2419 plus the string hash. Large values wrap
            // around in the default unchecked context.
            int hashCode = 41;
			
			
            if (this.Comments != null)
                hashCode = hashCode * 59 + this.Comments.GetHashCode();
			
			
            if (this.CustomFields != null)
                hashCode = hashCode * 59 + this.CustomFields.Count;

            if (this.Fee != null)
                hashCode = hashCode * 59 + this.Fee.GetHashCode();
			
			
            if (this.Amount != null)
                hashCode = hashCode * 59 + this.Amount.GetHashCode();
			
			
            if (this.CardCvvNumber != null)
                hashCode = hashCode * 59 + this.CardCvvNumber.GetHashCode();
			
			
            if (this.PaymentDate != null)
                hashCode = hashCode * 59 + this.PaymentDate.GetHashCode();
			
			
            if (this.PaymentRequestDate != null)
                hashCode = hashCode * 59 + this.PaymentRequestDate.GetHashCode();
			
			
            if (this.PaymentAmountType != null)
                hashCode = hashCode * 59 + this.PaymentAmountType.GetHashCode();

            if (this.FundingAccount != null)
                hashCode = hashCode * 59 + this.FundingAccount.GetHashCode();
            // A request with every member null hashes to 41.
            return hashCode;
        }
    }
}
