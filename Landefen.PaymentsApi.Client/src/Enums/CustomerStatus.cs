using Landefen.PaymentsApi.Client.Util;
using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    ///  Define the customer status Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum CustomerStatus
    {
        /// <summary>
        /// Enum ACTIVE for "active"
        /// </summary>
        [Description("active")]
        ACTIVE,

        /// <summary>
        /// Enum DISABLED for "disabled"
        /// </summary>
        [Description("disabled")]
        DISABLED,

        /// <summary>
        /// Enum VOLUNTARY_CANCELLATION for "voluntary_cancellation"
        /// </summary>
        [Description("voluntary_cancellation")]
        VOLUNTARY_CANCELLATION,

        /// <summary>
        /// Enum REVOKED for "revoked"
        /// </summary>
        [Description("revoked")]
        REVOKED,

        /// <summary>
        /// Enum SUSPENDED for "suspended"
        /// </summary>
        [Description("suspended")]
        SUSPENDED,

        /// <summary>
        /// Enum INACTIVE for "inactive"
        /// </summary>
        [Description("inactive")]
        INACTIVE
    }
}
