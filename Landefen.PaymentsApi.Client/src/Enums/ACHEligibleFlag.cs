using Landefen.PaymentsApi.Client.Util;
using System;
using System.ComponentModel;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Define the ACH eligibility Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ACHEligibleFlag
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
