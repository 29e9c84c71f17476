using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A customer account to create with its customer.
    /// </summary>
    [DataContract]
    public class CreateCustomerAccountRequest
    {
        /// <summary>
        /// Every argument is optional, in the order CreateCustomerHandler passes them.
        /// </summary>
        public CreateCustomerAccountRequest(
            string AccountHolderName = null,
            string Nickname = null,
            Address Address = null,
            string CustomerAccountReference = null,
            string AccountNumber = null,
            string CurrentBalance = null,
            string CurrentStatementBalance = null,
            string MinimumPaymentDue = null,
            string PastAmountDue = null,
            string PaymentDueDate = null,
            string StatementDate = null,
            Dictionary<string, string> CustomFields = null)
        {
            this.AccountHolderName = AccountHolderName;
            this.Nickname = Nickname;
            this.Address = Address;
            this.CustomerAccountReference = CustomerAccountReference;
            this.AccountNumber = AccountNumber;
            this.CurrentBalance = CurrentBalance;
            this.CurrentStatementBalance = CurrentStatementBalance;
            this.MinimumPaymentDue = MinimumPaymentDue;
            this.PastAmountDue = PastAmountDue;
            this.PaymentDueDate = PaymentDueDate;
            this.StatementDate = StatementDate;
            this.CustomFields = CustomFields;
        }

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
        /// Address of the account holder.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// The client's own reference for the account.
        /// </summary>
        [DataMember(Name = "customer_account_reference", EmitDefaultValue = false)]
        public string CustomerAccountReference { get; set; }

        /// <summary>
        /// The account number.
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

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
        /// Payment due date, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "payment_due_date", EmitDefaultValue = false)]
        public string PaymentDueDate { get; set; }

        /// <summary>
        /// Statement date, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "statement_date", EmitDefaultValue = false)]
        public string StatementDate { get; set; }

        /// <summary>
        /// Custom fields of the account.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }
    }
}
