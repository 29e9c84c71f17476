using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the requestor type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RequestorType
    {
        /// <summary>
        /// Enum CUSTOMER for "customer"
        /// </summary>
        [Description("customer")]
        CUSTOMER,

        /// <summary>
        /// Enum ORGANIZATION for "organization"
        /// </summary>
        [Description("organization")]
        ORGANIZATION,

        /// <summary>
        /// Enum PERSON for "person"
        /// </summary>
        [Description("person")]
        PERSON,

        /// <summary>
        /// Enum SYSTEM for "system"
        /// </summary>
        [Description("system")]
        SYSTEM
    }
}
