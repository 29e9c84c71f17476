using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the fee type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FeeType
    {
        /// <summary>
        /// Enum AddToPrincipal for "add_to_principal"
        /// </summary>
        [Description("add_to_principal")]
        ADD_TO_PRINCIPAL,

        /// <summary>
        /// Enum BillSeparately for "bill_separately"
        /// </summary>
        [Description("bill_separately")]
        BILL_SEPARATELY
    }
}
