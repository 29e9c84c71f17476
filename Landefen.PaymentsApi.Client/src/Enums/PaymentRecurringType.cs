using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment recurring type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentRecurringType
    {
        /// <summary>
        /// Enum WEEKLY for "weekly"
        /// </summary>
        [Description("weekly")]
        WEEKLY,

        /// <summary>
        /// Enum BI_WEEKLY for "bi_weekly"
        /// </summary>
        [Description("bi_weekly")]
        BI_WEEKLY,

        /// <summary>
        /// Enum MONTHLY for "monthly"
        /// </summary>
        [Description("monthly")]
        MONTHLY,

        /// <summary>
        /// Enum QUARTERLY for "quarterly"
        /// </summary>
        [Description("quarterly")]
        QUARTERLY,

        /// <summary>
        /// Enum ANNUALLY for "annually"
        /// </summary>
        [Description("annually")]
        ANNUALLY
    }
}
