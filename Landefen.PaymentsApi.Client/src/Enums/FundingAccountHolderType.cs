using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Defines the funding account holder type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FundingAccountHolderType
    {
        /// <summary>
        /// Enum PERSONAL for "personal"
        /// </summary>
        [Description("personal")]
        PERSONAL,

        /// <summary>
        /// Enum BUSINESS for "business"
        /// </summary>
        [Description("business")]
        BUSINESS
    }
}
