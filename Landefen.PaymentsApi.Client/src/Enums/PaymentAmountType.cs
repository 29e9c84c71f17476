using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    ///  Define the payment amount type Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PaymentAmountType
    {
        /// <summary>
        /// Enum CurrentBalance for 'current_balance'
        /// </summary>
        [Description("current_balance")]
        CURRENT_BALANCE,

        /// <summary>
        /// Enum MinimumPaymentDue for "minimum_payment_due"
        /// </summary>
        [Description("minimum_payment_due")]
        MINIMUM_PAYMENT_DUE,

        /// <summary>
        /// Enum PastPaymentDue for "past_payment_due"
        /// </summary>
        [Description("past_payment_due")]
        PAST_PAYMENT_DUE,

        /// <summary>
        /// Enum StatementBalance for "statement_balance"
        /// </summary>
        [Description("statement_balance")]
        STATEMENT_BALANCE,

        /// <summary>
        /// Enum DiscountedAmount for "discounted_amount"
        /// </summary>
        [Description("discounted_amount")]
        DISCOUNTED_AMOUNT,

        /// <summary>
        /// Enum PenaltyAmount for"penalty_amount"
        /// </summary>
        [Description("penalty_amount")]
        PENALTY_AMOUNT,

        /// <summary>
        /// Enum Other for "other"
        /// </summary>
        [Description("other")]
        OTHER
    }
}
