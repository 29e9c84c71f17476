using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The answer to a delete: the id of the removed item and whether it was deleted.
    /// </summary>
    [DataContract]
    public class DeleteResponse
    {
        /// <summary>
        /// The id of the deleted item.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// "true" when the item was deleted.
        /// </summary>
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public string Deleted { get; set; }
    }
}
