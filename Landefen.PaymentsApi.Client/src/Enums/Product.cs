using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the product Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Product
    {
        /// <summary>
        /// Enum LANDEFEN_PAYMENTS for "landefen_payments"
        /// </summary>
        [Description("landefen_payments")]
        LANDEFEN_PAYMENTS
    }
}
