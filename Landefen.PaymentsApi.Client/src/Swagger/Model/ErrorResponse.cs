using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// The body of a failed call.
    /// </summary>
    [DataContract]
    public class ErrorResponse
    {
        /// <summary>
        /// The errors reported.
        /// </summary>
        [DataMember(Name = "errors", EmitDefaultValue = false)]
        public List<Error> Errors { get; set; }
    }
}
