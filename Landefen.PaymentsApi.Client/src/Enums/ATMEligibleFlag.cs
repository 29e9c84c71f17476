using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the ATM eligibility Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ATMEligibleFlag
    {
        /// <summary>
        /// Enum YES for "yes"'
        /// </summary>
        [Description("yes")]
        YES,

        /// <summary>
        /// Enum NO for "no"
        /// </summary>
        [Description("no")]
        NO
    }
}
