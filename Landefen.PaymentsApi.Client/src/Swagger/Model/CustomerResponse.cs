using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A customer as the service returns it.
    /// </summary>
    [DataContract]
    public class CustomerResponse
    {
        /// <summary>
        /// Id of the customer.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// URL of the customer.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// The client's own reference for the customer.
        /// </summary>
        [DataMember(Name = "customer_reference", EmitDefaultValue = false)]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Locale, e.g. en_US.
        /// </summary>
        [DataMember(Name = "locale", EmitDefaultValue = false)]
        public string Locale { get; set; }

        /// <summary>
        /// First name.
        /// </summary>
        [DataMember(Name = "first_name", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Last name.
        /// </summary>
        [DataMember(Name = "last_name", EmitDefaultValue = false)]
        public string LastName { get; set; }

        /// <summary>
        /// Middle name.
        /// </summary>
        [DataMember(Name = "middle_name", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        /// <summary>
        /// Date of birth, yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "date_of_birth", EmitDefaultValue = false)]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Social security number.
        /// </summary>
        [DataMember(Name = "ssn", EmitDefaultValue = false)]
        public string Ssn { get; set; }

        /// <summary>
        /// Gender (Gender text).
        /// </summary>
        [DataMember(Name = "gender", EmitDefaultValue = false)]
        public string Gender { get; set; }

        /// <summary>
        /// Customer status (CustomerStatus text).
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Email address.
        /// </summary>
        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Home phone number.
        /// </summary>
        [DataMember(Name = "home_phone", EmitDefaultValue = false)]
        public string HomePhone { get; set; }

        /// <summary>
        /// Work phone number.
        /// </summary>
        [DataMember(Name = "work_phone", EmitDefaultValue = false)]
        public string WorkPhone { get; set; }

        /// <summary>
        /// Mobile phone number.
        /// </summary>
        [DataMember(Name = "mobile_phone", EmitDefaultValue = false)]
        public string MobilePhone { get; set; }

        /// <summary>
        /// Address of the customer.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// Custom fields of the customer.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The customer's accounts.
        /// </summary>
        [DataMember(Name = "customer_accounts", EmitDefaultValue = false)]
        public CustomerAccountsResponse CustomerAccounts { get; set; }

        /// <summary>
        /// Link to the customer's funding accounts.
        /// </summary>
        [DataMember(Name = "funding_accounts", EmitDefaultValue = false)]
        public FundingAccountsResponse FundingAccounts { get; set; }

        /// <summary>
        /// Link to the customer's payments.
        /// </summary>
        [DataMember(Name = "payments", EmitDefaultValue = false)]
        public PaymentsResponse Payments { get; set; }

        /// <summary>
        /// Link to the customer's payment setups.
        /// </summary>
        [DataMember(Name = "payment_setups", EmitDefaultValue = false)]
        public PaymentSetupsResponse PaymentSetups { get; set; }
    }
}
