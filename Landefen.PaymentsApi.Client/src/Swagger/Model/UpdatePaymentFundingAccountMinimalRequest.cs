using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A reference to the funding account a payment update moves the payment to.
    /// </summary>
    [DataContract]
    public class UpdatePaymentFundingAccountMinimalRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public UpdatePaymentFundingAccountMinimalRequest(string Id = null)
        {
            this.Id = Id;
        }

        /// <summary>
        /// The id of the funding account.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }
    }
}
