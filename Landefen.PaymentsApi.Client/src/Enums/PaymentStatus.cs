using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment status Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentStatus
    {
        /// <summary>
        /// Enum OPEN for "open"
        /// </summary>
        [Description("open")]
        OPEN,

        /// <summary>
        /// Enum CANCELLED for "cancelled"
        /// </summary>
        [Description("cancelled")]
        CANCELLED,

        /// <summary>
        /// Enum COMPLETED for "completed"
        /// </summary>
        [Description("completed")]
        COMPLETED,

        /// <summary>
        /// Enum SUSPENDED for "suspended"
        /// </summary>
        [Description("suspended")]
        SUSPENDED,

        /// <summary>
        /// Enum DELETED for "deleted"
        /// </summary>
        [Description("deleted")]
        DELETED
    }
}
