using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the refund type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RefundType
    {
        /// <summary>
        /// Enum FULL for "full"
        /// </summary>
        [Description("full")]
        FULL,

        /// <summary>
        /// Enum PARTIAL for "partial"
        /// </summary>
        [Description("partial")]
        PARTIAL
    }
}
