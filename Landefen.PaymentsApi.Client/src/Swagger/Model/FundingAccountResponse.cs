using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A funding account as the service answers it.
    /// </summary>
    [DataContract]
    public class FundingAccountResponse
    {
        /// <summary>
        /// The id of the funding account.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The URL of the funding account.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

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
        /// The bank account or card number.
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The account subtype, as FundingAccountSubtype text.
        /// </summary>
        [DataMember(Name = "account_subtype", EmitDefaultValue = false)]
        public string AccountSubtype { get; set; }

        /// <summary>
        /// The ABA routing number of a bank account.
        /// </summary>
        [DataMember(Name = "aba_routing_number", EmitDefaultValue = false)]
        public string AbaRoutingNumber { get; set; }

        /// <summary>
        /// The card's CVV number.
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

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
        /// The account status, as FundingAccountStatus text.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// The account type, as FundingAccountType text.
        /// </summary>
        [DataMember(Name = "account_type", EmitDefaultValue = false)]
        public string AccountType { get; set; }

        /// <summary>
        /// Whether the account can be used for ACH, as ACHEligibleFlag text.
        /// </summary>
        [DataMember(Name = "ach_eligible_flag", EmitDefaultValue = false)]
        public string AchEligibleFlag { get; set; }

        /// <summary>
        /// Whether the account can be used at an ATM, as ATMEligibleFlag text.
        /// </summary>
        [DataMember(Name = "atm_eligible_flag", EmitDefaultValue = false)]
        public string AtmEligibleFlag { get; set; }

        /// <summary>
        /// The account holder's address.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// Custom fields of the funding account.
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The three-letter currency code of the account.
        /// </summary>
        [DataMember(Name = "currency_code3d", EmitDefaultValue = false)]
        public string CurrencyCode3d { get; set; }

        /// <summary>
        /// The name of the card issuer.
        /// </summary>
        [DataMember(Name = "issuer_name", EmitDefaultValue = false)]
        public string IssuerName { get; set; }
    }
}
