using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment schedule type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentScheduleType
    {
        /// <summary>
        /// Enum ONE_TIME for "one_time"
        /// </summary>
        [Description("one_time")]
        ONE_TIME,

        /// <summary>
        /// Enum RECURRING for "recurring"
        /// </summary>
        [Description("recurring")]
        RECURRING
    }
}
