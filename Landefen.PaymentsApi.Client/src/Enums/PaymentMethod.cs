using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the payment method Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentMethod
    {
        /// <summary>
        /// Enum PAYMENT_METHOD_ACH for "payment_method_ach"
        /// </summary>
        [Description("payment_method_ach")]
        PAYMENT_METHOD_ACH,

        /// <summary>
        /// Enum PAYMENT_METHOD_WIRE for "payment_method_wire"
        /// </summary>
        [Description("payment_method_wire")]
        PAYMENT_METHOD_WIRE,

        /// <summary>
        /// Enum PAYMENT_METHOD_CARD for "payment_method_card"
        /// </summary>
        [Description("payment_method_card")]
        PAYMENT_METHOD_CARD,

        /// <summary>
        /// Enum PAYMENT_METHOD_BANK for "payment_method_bank"
        /// </summary>
        [Description("payment_method_bank")]
        PAYMENT_METHOD_BANK
    }
}
