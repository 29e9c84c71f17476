/*
 * Lists the states a customer account can take; Newtonsoft's StringEnumConverter writes and reads
 * each state as its member name, such as ACTIVE, and does not use the Description text.
 */
using System.ComponentModel;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Enums
{
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum CustomerAccountStatus
    {
            [Description("active")]
            ACTIVE,
            [Description("inactive")]
            INACTIVE,
            [Description("suspended")]
            SUSPENDED,
            [Description("deleted")]
            DELETED,
            [Description("unverified")]
            UNVERIFIED,
            [Description("unusable")]
            UNUSABLE
    }
}
