using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the refund status Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RefundStatus
    {
        /// <summary>
        /// Enum OPEN for "open"
        /// </summary>
        [Description("open")]
        OPEN,

        /// <summary>
        /// Enum COMPLETED for "completed"
        /// </summary>
        [Description("completed")]
        COMPLETED,

        /// <summary>
        /// Enum CANCELLED for "cancelled"
        /// </summary>
        [Description("cancelled")]
        CANCELLED
    }
}
