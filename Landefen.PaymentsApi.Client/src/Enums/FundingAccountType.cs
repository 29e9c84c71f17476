using Landefen.PaymentsApi.Client.Util;
using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Defines the funding account type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FundingAccountType
    {
        /// <summary>
        /// Enum Bank for "bank"
        /// </summary>
        [Description("bank")]
        BANK,

        /// <summary>
        /// Enum DEBIT_CARD for "debit_card"
        /// </summary>
        [Description("debit_card")]
        DEBIT_CARD,

        /// <summary>
        /// Enum CREDIT_CARD for "credit_card"
        /// </summary>
        [Description("credit_card")]
        CREDIT_CARD
    }
}
