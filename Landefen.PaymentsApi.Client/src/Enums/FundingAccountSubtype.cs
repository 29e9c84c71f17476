using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the funding account subtype Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FundingAccountSubtype
    {
        /// <summary>
        /// Enum SAVINGS for "savings"
        /// </summary>
        [Description("savings")]
        SAVINGS,

        /// <summary>
        /// Enum CHECKING for "checking"
        /// </summary>
        [Description("checking")]
        CHECKING,

        /// <summary>
        /// Enum MONEY_MARKET for "money_market"
        /// </summary>
        [Description("money_market")]
        MONEY_MARKET,

        /// <summary>
        /// Enum VISA_CREDIT for "visa_credit"
        /// </summary>
        [Description("visa_credit")]
        VISA_CREDIT,

        /// <summary>
        /// Enum MASTERCARD_CREDIT for "mastercard_credit"
        /// </summary>
        [Description("mastercard_credit")]
        MASTERCARD_CREDIT,

        /// <summary>
        /// Enum AMERICAN_EXPRESS_CREDIT for "american_express_credit"
        /// </summary>
        [Description("american_express_credit")]
        AMERICAN_EXPRESS_CREDIT,

        /// <summary>
        /// Enum DISCOVER_CREDIT for "discover_credit"
        /// </summary>
        [Description("discover_credit")]
        DISCOVER_CREDIT,

        /// <summary>
        /// Enum VISA_DEBIT for "visa_debit"
        /// </summary>
        [Description("visa_debit")]
        VISA_DEBIT,

        /// <summary>
        /// Enum MASTERCARD_DEBIT for "mastercard_debit"
        /// </summary>
        [Description("mastercard_debit")]
        MASTERCARD_DEBIT,

        /// <summary>
        /// Enum DISCOVER_DEBIT for "discover_debit"
        /// </summary>
        [Description("discover_debit")]
        DISCOVER_DEBIT
    }
}
