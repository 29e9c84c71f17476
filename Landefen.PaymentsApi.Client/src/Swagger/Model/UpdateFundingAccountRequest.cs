using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for changing a funding account of a customer. Null members are left out of the JSON body.
    /// </summary>
    [DataContract]
    public class UpdateFundingAccountRequest
    {
        /// <summary>
        /// Every argument is optional; the order is the one UpdateFundingAccountHandler passes.
        /// </summary>
        public UpdateFundingAccountRequest(string AccountHolderName = null, string Nickname = null, Address Address = null,
            string AccountNumber = null, string AbaRoutingNumber = null, string ExpiryDate = null, string AccountHolderType = null,
            Dictionary<string, string> CustomFields = null, string AccountSubtype = null, string Status = null,
            string CardCvvNumber = null, string Comments = null)
        {
            this.AccountHolderName = AccountHolderName;
            this.Nickname = Nickname;
            this.Address = Address;
            this.AccountNumber = AccountNumber;
            this.AbaRoutingNumber = AbaRoutingNumber;
            this.ExpiryDate = ExpiryDate;
            this.AccountHolderType = AccountHolderType;
            this.CustomFields = CustomFields;
            this.AccountSubtype = AccountSubtype;
            this.Status = Status;
            this.CardCvvNumber = CardCvvNumber;
            this.Comments = Comments;
        }

        /// <summary>
        /// The full name of the account holder.
        /// </summary>
        [DataMember(Name = "account_holder_name", EmitDefaultValue = false)]
        public string AccountHolderName { get; set; }

        /// <summary>
        /// A nickname for the funding account.
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// The account holder's address.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// The bank account or card number.
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The ABA routing number of a bank account.
        /// </summary>
        [DataMember(Name = "aba_routing_number", EmitDefaultValue = false)]
        public string AbaRoutingNumber { get; set; }

        /// <summary>
        /// The card's expiry date.
        /// </summary>
        [DataMember(Name = "expiry_date", EmitDefaultValue = false)]
        public string ExpiryDate { get; set; }

        /// <summary>
        /// The account holder type, as FundingAccountHolderType text.
        /// </summary>
        [DataMember(Name = "account_holder_type", EmitDefaultValue = false)]
        public string AccountHolderType { get; set; }

        /// <summary>
        /// Custom fields of the funding account.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The account subtype, as FundingAccountSubtype text.
        /// </summary>
        [DataMember(Name = "account_subtype", EmitDefaultValue = false)]
        public string AccountSubtype { get; set; }

        /// <summary>
        /// The account status, as FundingAccountStatus text.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// The card's CVV number.
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

        /// <summary>
        /// A memo for the request.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
