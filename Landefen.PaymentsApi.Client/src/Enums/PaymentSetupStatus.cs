using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment setup status Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentSetupStatus
    {
        /// <summary>
        /// Enum ACTIVE for "active"
        /// </summary>
        [Description("active")]
        ACTIVE,

        /// <summary>
        /// Enum SUSPENDED for "suspended"
        /// </summary>
        [Description("suspended")]
        SUSPENDED,

        /// <summary>
        /// Enum CANCELLED for "cancelled"
        /// </summary>
        [Description("cancelled")]
        CANCELLED,

        /// <summary>
        /// Enum COMPLETED for "completed"
        /// </summary>
        [Description("completed")]
        COMPLETED
    }
}
