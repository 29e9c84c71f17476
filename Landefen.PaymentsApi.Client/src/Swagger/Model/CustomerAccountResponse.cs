using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A customer account as the service returns it.
    /// </summary>
    [DataContract]
    public class CustomerAccountResponse
    {
        /// <summary>
        /// Id of the account.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// URL of the account.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The client's own reference for the account.
        /// </summary>
        [DataMember(Name = "customer_account_reference", EmitDefaultValue = false)]
        public string CustomerAccountReference { get; set; }

        /// <summary>
        /// Name of the account holder.
        /// </summary>
        [DataMember(Name = "account_holder_name", EmitDefaultValue = false)]
        public string AccountHolderName { get; set; }

        /// <summary>
        /// Nickname of the account.
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// The account number.
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Minimum payment due.
        /// </summary>
        [DataMember(Name = "minimum_payment_due", EmitDefaultValue = false)]
        public string MinimumPaymentDue { get; set; }

        /// <summary>
        /// Amount past due.
        /// </summary>
        [DataMember(Name = "past_amount_due", EmitDefaultValue = false)]
        public string PastAmountDue { get; set; }

        /// <summary>
        /// Payment due date.
        /// </summary>
        [DataMember(Name = "payment_due_date", EmitDefaultValue = false)]
        public string PaymentDueDate { get; set; }

        /// <summary>
        /// Statement date.
        /// </summary>
        [DataMember(Name = "statement_date", EmitDefaultValue = false)]
        public string StatementDate { get; set; }

        /// <summary>
        /// Current balance.
        /// </summary>
        [DataMember(Name = "current_balance", EmitDefaultValue = false)]
        public string CurrentBalance { get; set; }

        /// <summary>
        /// Balance on the current statement.
        /// </summary>
        [DataMember(Name = "current_statement_balance", EmitDefaultValue = false)]
        public string CurrentStatementBalance { get; set; }

        /// <summary>
        /// Address of the account holder.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// Custom fields of the account.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// Account status (CustomerAccountStatus text).
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
    }
}
