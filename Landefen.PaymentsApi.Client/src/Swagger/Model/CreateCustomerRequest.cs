using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for creating a customer with its customer accounts.
    /// </summary>
    [DataContract]
    public class CreateCustomerRequest
    {
        /// <summary>
        /// Every argument is optional, in the order CreateCustomerHandler passes them.
        /// </summary>
        public CreateCustomerRequest(
            List<CreateCustomerAccountRequest> CustomerAccounts = null,
            string Comments = null,
            string CustomerReference = null,
            string FirstName = null,
            string LastName = null,
            string MiddleName = null,
            string Gender = null,
            string DateOfBirth = null,
            string Ssn = null,
            string Locale = null,
            string Email = null,
            string HomePhone = null,
            string WorkPhone = null,
            string MobilePhone = null,
            Address Address = null,
            Dictionary<string, string> CustomFields = null)
        {
            this.CustomerAccounts = CustomerAccounts;
            this.Comments = Comments;
            this.CustomerReference = CustomerReference;
            this.FirstName = FirstName;
            this.LastName = LastName;
            this.MiddleName = MiddleName;
            this.Gender = Gender;
            this.DateOfBirth = DateOfBirth;
            this.Ssn = Ssn;
            this.Locale = Locale;
            this.Email = Email;
            this.HomePhone = HomePhone;
            this.WorkPhone = WorkPhone;
            this.MobilePhone = MobilePhone;
            this.Address = Address;
            this.CustomFields = CustomFields;
        }

        /// <summary>
        /// The customer's accounts.
        /// </summary>
        [DataMember(Name = "customer_accounts", EmitDefaultValue = false)]
        public List<CreateCustomerAccountRequest> CustomerAccounts { get; set; }

        /// <summary>
        /// Memo for the request.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        /// <summary>
        /// The client's own reference for the customer.
        /// </summary>
        [DataMember(Name = "customer_reference", EmitDefaultValue = false)]
        public string CustomerReference { get; set; }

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
        /// Gender (Gender text).
        /// </summary>
        [DataMember(Name = "gender", EmitDefaultValue = false)]
        public string Gender { get; set; }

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
        /// Locale, e.g. en_US.
        /// </summary>
        [DataMember(Name = "locale", EmitDefaultValue = false)]
        public string Locale { get; set; }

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
    }
}
