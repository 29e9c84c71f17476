using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The customer account of a payment or payment setup, as the service answers it.
    /// </summary>
    [DataContract]
    public class CustomerAccountSnapshotResponse
    {
        /// <summary>
        /// The id of the customer account.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The URL of the customer account.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }
    }
}
