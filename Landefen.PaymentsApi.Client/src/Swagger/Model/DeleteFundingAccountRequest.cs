using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for deleting a funding account. Null members are left out of the JSON body.
    /// </summary>
    [DataContract]
    public class DeleteFundingAccountRequest
    {
        /// <summary>
        /// Every argument is optional.
        /// </summary>
        public DeleteFundingAccountRequest(string Comments = null)
        {
            this.Comments = Comments;
        }

        /// <summary>
        /// A memo for the request.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
