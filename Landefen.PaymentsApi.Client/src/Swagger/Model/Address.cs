using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Swagger.Model
{
    /// <summary>
    /// A postal address, sent in requests and read back from responses.
    /// </summary>
    [DataContract]
    public class Address
    {
        /// <summary>
        /// Every argument is optional; the arguments follow the model Address's getters.
        /// </summary>
        public Address(
            string AddressLine1 = null,
            string AddressLine2 = null,
            string AddressCity = null,
            string AddressState = null,
            string AddressCountry = null,
            string AddressZip1 = null,
            string AddressZip2 = null)
        {
            this.AddressLine1 = AddressLine1;
            this.AddressLine2 = AddressLine2;
            this.AddressCity = AddressCity;
            this.AddressState = AddressState;
            this.AddressCountry = AddressCountry;
            this.AddressZip1 = AddressZip1;
            this.AddressZip2 = AddressZip2;
        }

        /// <summary>
        /// First line of the street address.
        /// </summary>
        [DataMember(Name = "address_line1", EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Second line of the street address.
        /// </summary>
        [DataMember(Name = "address_line2", EmitDefaultValue = false)]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// City.
        /// </summary>
        [DataMember(Name = "address_city", EmitDefaultValue = false)]
        public string AddressCity { get; set; }

        /// <summary>
        /// Two-letter state code.
        /// </summary>
        [DataMember(Name = "address_state", EmitDefaultValue = false)]
        public string AddressState { get; set; }

        /// <summary>
        /// Three-letter country code.
        /// </summary>
        [DataMember(Name = "address_country", EmitDefaultValue = false)]
        public string AddressCountry { get; set; }

        /// <summary>
        /// Five-digit zip code.
        /// </summary>
        [DataMember(Name = "address_zip1", EmitDefaultValue = false)]
        public string AddressZip1 { get; set; }

        /// <summary>
        /// Four-digit zip code extension.
        /// </summary>
        [DataMember(Name = "address_zip2", EmitDefaultValue = false)]
        public string AddressZip2 { get; set; }
    }
}
