/*
 * Converts the client's own model objects into the forms that outgoing requests use: an Address
 * into the Swagger model Address, and an attribute list into one semicolon-separated header
 * string.
 */
using Landefen.PaymentsApi.Client.Model.BaseModel;

namespace Landefen.PaymentsApi.Client.Util
{
    class RequestWrapper
    {
        public static Swagger.Model.Address WrapAddress(Model.BaseModel.Address address)
        {
            Swagger.Model.Address wrapperAddress = null;
            // A null address yields null rather than an empty Swagger address; the seven getters
            // feed the constructor by position.
            if (address != null)
                wrapperAddress = new Swagger.Model.Address(address.GetAddressLine1(),
                    address.GetAddressLine2(),
                    address.GetAddressCity(),
                    address.GetAddressState(),
                    address.GetAddressCountry(),
                    address.GetAddressZip1(),
                    address.GetAddressZip2());

            return wrapperAddress;
        }

        /// <summary>
        /// Formats the attributes as key=value pairs separated by semicolons. E.g. x=1;y=2
        /// </summary>
        public static string WrapXOPAYHeaders(Attributes attributes)
        {
            string xOPAYHeaders = "";

            if (attributes != null && attributes.GetList() != null && attributes.GetList().Count > 0)
            {
                foreach (var attribute in attributes.GetList())
                {
                    var key = attribute.GetKey();
                    var value = attribute.GetValue();
                    // A pair with an empty key or an empty value is dropped entirely.
                    if (!ValidationUtil.IsEmpty(key) && !ValidationUtil.IsEmpty(value))
                    {
                         xOPAYHeaders = xOPAYHeaders + key + "=" + value + ";";

                    }
                }
            }
            // Removes the trailing semicolon; e.g. pairs (x,1), (y,empty), (z,3) build x=1;z=3;
            // and return x=1;z=3, while no usable pairs return an empty string.
            if (xOPAYHeaders.Length > 0)
                xOPAYHeaders = xOPAYHeaders.Substring(0, xOPAYHeaders.Length - 1);
            return xOPAYHeaders;
        }
        
    }
}
