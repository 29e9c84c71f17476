using System;
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    ///  Define the funding account status Enums
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FundingAccountStatus
    {
        /// <summary>
        /// Enum ACTIVE for value "active"
        /// </summary>
        [Description("active")]
        ACTIVE,

        /// <summary>
        /// Enum INACTIVE for value "inactive"
        /// </summary>
        [Description("inactive")]
        INACTIVE,

        /// <summary>
        /// Enum FROZEN for value "frozen"
        /// </summary>
        [Description("frozen")]
        FROZEN,

        /// <summary>
        /// Enum SUSPENDED for value "suspended"
        /// </summary>
        [Description("suspended")]
        SUSPENDED,

        /// <summary>
        /// Enum DELETED for "deleted"
        /// </summary>
        [Description("deleted")]
        DELETED,

        /// <summary>
        /// Enum UNVERIFIED for value "unverified"
        /// </summary>
        [Description("unverified")]
        UNVERIFIED,

        /// <summary>
        /// Enum UNUSABLE for value "unusable"
        /// </summary>
        [Description("unusable")]
        UNUSABLE
    }
}
