using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The funding account of a payment or payment setup, as the service answers it.
    /// </summary>
    [DataContract]
    public class FundingAccountSnapshotResponse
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
        /// The account number.
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The wire text of the account subtype.
        /// </summary>
        [DataMember(Name = "account_subtype", EmitDefaultValue = false)]
        public string AccountSubtype { get; set; }

        /// <summary>
        /// The ABA routing number.
        /// </summary>
        [DataMember(Name = "aba_routing_number", EmitDefaultValue = false)]
        public string AbaRoutingNumber { get; set; }

        /// <summary>
        /// The wire text of the account type.
        /// </summary>
        [DataMember(Name = "account_type", EmitDefaultValue = false)]
        public string AccountType { get; set; }
    }
}
