using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// Request body for deleting a payment.
    /// </summary>
    [DataContract]
    public class DeletePaymentRequest
    {
        /// <summary>
        /// Every argument is optional; a null member is left out of the JSON body.
        /// </summary>
        public DeletePaymentRequest(string Comments = null)
        {
            this.Comments = Comments;
        }

        /// <summary>
        /// Why the payment is deleted.
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
    }
}
