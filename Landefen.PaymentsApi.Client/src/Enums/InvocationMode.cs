using Landefen.PaymentsApi.Client.Util;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Landefen.PaymentsApi.Client.Enums
{
    /// <summary>
    /// Defines the Landefen invocation mode Enums.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum InvocationMode
    {
        /// <summary>
        /// Enum LIVE for "live"
        /// </summary>
        [Description("live")]
        LIVE,

        /// <summary>
        /// Enum SAND_BOX for "sand_box"
        /// </summary>
        [Description("sand_box")]
        SAND_BOX,

        /// <summary>
        /// Enum TEST for "test"
        /// </summary>
        [Description("test")]
        TEST,
    }
}
