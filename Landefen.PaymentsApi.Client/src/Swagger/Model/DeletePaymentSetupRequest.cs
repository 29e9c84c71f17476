using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for deleting a payment setup.
    /// </summary>
    [DataContract]
    public class DeletePaymentSetupRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public DeletePaymentSetupRequest(string Comments = null)
        {
            this.Comments = Comments;
        }

        /// <summary>
        /// Why the payment setup is deleted.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
