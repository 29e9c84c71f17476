using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    ///  Define the gender Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Gender
    {
        /// <summary>
        /// Enum MALE for "male"
        /// </summary>
        [Description("male")]
        MALE,

        /// <summary>
        /// Enum FEMALE for "female"
        /// </summary>
        [Description("female")]
        FEMALE
    }
}
