using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A reference to a funding account by its id, in a request body.
    /// </summary>
    [DataContract]
    public class FundingAccountMinimalRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public FundingAccountMinimalRequest(string Id = null)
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
