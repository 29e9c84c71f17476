using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment setup schedule type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentSetupScheduleType
    {
        /// <summary>
        /// Enum RECURRING for "recurring"
        /// </summary>
        [Description("recurring")]
        RECURRING,

        /// <summary>
        /// Enum AUTOPAY for "autopay"
        /// </summary>
        [Description("autopay")]
        AUTOPAY
    }
}
