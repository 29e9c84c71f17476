using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A reference to a customer account by its id, in a request body.
    /// </summary>
    [DataContract]
    public class CustomerAccountMinimalRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public CustomerAccountMinimalRequest(string Id = null)
        {
            this.Id = Id;
        }

        /// <summary>
        /// The id of the customer account.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }
    }
}
