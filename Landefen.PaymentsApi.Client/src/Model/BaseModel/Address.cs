using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Model.BaseModel
{
    /// <summary>
    ///     Address Class.This class is used to construct address properties of a Customer and Account
    /// </summary>
    [DataContract]
    public class Address
    {
        /// <summary>
        /// Read-only after construction; the DataContract serializer fills these fields directly
        /// during deserialization.
        /// </summary>
        [DataMember] private readonly string address_line1;

        [DataMember] private readonly string address_line2;

        [DataMember] private readonly string address_city;

        [DataMember] private readonly string address_state;

        [DataMember] private readonly string address_country;

        [DataMember] private readonly string address_zip1;

        [DataMember] private readonly string address_zip2;

        /// <summary>
        ///     Gets address_line1 of the address.
        /// </summary>
        /// <returns>address_line1.</returns>
        public string GetAddressLine1()
        {
            return address_line1;
        }

        /// <summary>
        ///     Gets address_line2 of the address.
        /// </summary>
        /// <returns>address_line2.</returns>
        public string GetAddressLine2()
        {
            return address_line2;
        }

        /// <summary>
        ///     Gets address_city of the address.
        /// </summary>
        /// <returns>address_city.</returns>
        public string GetAddressCity()
        {
            return address_city;
        }

        /// <summary>
        ///     Gets address_state of the address.
        /// </summary>
        /// <returns>address_state.</returns>
        public string GetAddressState()
        {
            return address_state;
        }

        /// <summary>
        ///     Gets address_country of the address.
        /// </summary>
        /// <returns>address_country.</returns>
        public string GetAddressCountry()
        {
            return address_country;
        }

        /// <summary>
        ///     Gets address_zip1 of the address.
        /// </summary>
        /// <returns>address_zip1.</returns>
        public string GetAddressZip1()
        {
            return address_zip1;
        }

        /// <summary>
        ///     Gets address_zip2 of the address.
        /// </summary>
        /// <returns>address_zip2.</returns>
        public string GetAddressZip2()
        {
            return address_zip2;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Address" /> class initializes states variables.
        /// </summary>
        /// <param name="address_line1">Address Line 1.</param>
        /// <param name="address_line2">Address Line 2.</param>
        /// <param name="address_city">address_city.</param>
        /// <param name="address_state">address_state.</param>
        /// <param name="address_country">address_country.</param>
        /// <param name="address_zip1">address_zip1.</param>
        /// <param name="address_zip2">address_zip2.</param>
        public Address(string address_line1, string address_line2, string address_city, string address_state,
            string address_country, string address_zip1, string address_zip2)
        {
            this.address_line1 = address_line1;
            this.address_line2 = address_line2;
            // The order of assignment differs from the parameter order, but each value goes to its
            // matching field.
            this.address_state = address_state;
            this.address_city = address_city;
            this.address_country = address_country;
            this.address_zip1 = address_zip1;
            this.address_zip2 = address_zip2;
        }
    }
}
