using System;
using System.Collections.Generic;
using Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// Utility operations to mask data based on certain criteria.
    /// </summary>
    public class CommonUtil
    {
        private static readonly ILog log = LogManager.GetLogger<CommonUtil>();

        /// <summary>
        /// Gets the paths to the json fields as key and the number of last digits to mask as values
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> GetJsonPathsToMask()
        {
            var jsonPathsToMask = new Dictionary<string, int>();
            // The number is how many trailing characters stay visible; 0 masks the whole value.
            // The "$.." paths match the field at any depth.
            jsonPathsToMask.Add("$..account_number", 4);
            jsonPathsToMask.Add("$..card_cvv_number", 0);
            jsonPathsToMask.Add("$..expiry_date", 0);
            jsonPathsToMask.Add("$..ssn", 4);

            return jsonPathsToMask;
        }

        /// <summary>
        /// Mask the json string based on the paths, leaving the configured number of last characters unmasked
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string MaskData(String json)
        {
            string maskJson = null;
            try
            {
                if (json != null)
                {
                    // Text that is not valid JSON makes the parse throw, and the method then
                    // returns null, not the input.
                    var tokenJson = JToken.Parse(json);
                    var jsonPathsToMask = GetJsonPathsToMask();
                    MaskMatchingValues(tokenJson, jsonPathsToMask);
                    // Formatting.None writes the masked JSON on one line.
                    maskJson = tokenJson.ToString(Formatting.None);
                }
            }
            catch (Exception e)
            {
                log.Error("Exception while masking data", e);
            }
            return maskJson;
        }

        /// <summary>
        /// Checks if the token matches any json paths provided
        /// </summary>
        /// <param name="token"></param>
        /// <param name="jsonPaths"></param>
        public static void MaskMatchingValues(JToken token, Dictionary<string, int> jsonPaths)
        {

            foreach (var filter in jsonPaths)
            {
                // Every match is replaced with a string, so a numeric field comes back quoted once
                // it is masked.
                var tokens = token.SelectTokens(filter.Key);
                foreach (var match in tokens)
                {
                    match.Replace(new JValue(Mask(match.ToString(), filter.Value)));
                }
            }
        }

        /// <summary>
        /// masks the string until the given number of last digits
        /// </summary>
        /// <param name="s"></param>
        /// <param name="unmaskData"></param>
        /// <returns></returns>
        public static string Mask(string s, int unmaskData)
        {
            // Null and empty values are returned unchanged.
            if (string.IsNullOrEmpty(s))
                return s;

            string masked = "";

            int length = s.Length;

            // A value no longer than the visible count stays fully readable. For example "123"
            // with 4 stays "123", while "123456" with 4 becomes "**3456".
            if (length > unmaskData)
            {
                for (int i = 0; i < length - unmaskData; ++i)
                    masked += "*";
                masked += s.Substring(length - unmaskData);
            }
            else
            {
                masked = s;
            }
            return masked;
        }

    }
}
