using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Common.Logging;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// This util is used in forming the sigHash to be used 
    /// in authorization header. 
    /// </summary>
    class AuthenticationUtil
    {
        /**
         * calculates sigHash
         * 
         * @param method - method of the api request
         * @param path - path of the service
         * @param queryParams - QueryParams 
         * @param pathParams - PathParams
         * @param headerParams - HeaderParams
         * @param formParams - FormParams
         * @param body - requestBody of a POST request
         * @param clientSigKey - clientSigKey of the user
         * @return - the computed signature
         */
        public static string ComputeHMACSHA256Hash(string path,
            Method method, List<KeyValuePair<string, string>> queryParams,
            Dictionary<string, string> pathParams,
            Dictionary<string, string> headerParams,
            List<KeyValuePair<string, string>> formParams,
            object body, string clientSigKey)
        {
            //set path variables
            foreach (KeyValuePair<string, string> item in pathParams)
                if (path.Contains("{" + item.Key + "}"))
                    path = path.Replace("{" + item.Key + "}", item.Value);

            //prepend api version details to all paths
            path = "/payments/v1" + path;

            // Path placeholders are filled and the version prefix added before this point, so the
            // logged and signed path is the one actually requested.
            log.Info(m => m(" path ==>> {0}", path));
            log.Info(m => m("Method ==>> {0}", method.ToString()));

            // The signed text is "METHOD:path:query:headers:forms" followed by the body. For
            // example GET on /payments/v1/x with query a=1 and no headers gives
            // "GET:/payments/v1/x:a=1::"; the server has to build the same string, so the order
            // and separators must not change.
            StringBuilder sb = new StringBuilder();
            sb.Append((method.ToString() + ":").Trim());
            sb.Append((path + ":").Trim());

            // The query and header parts each end in their own ":" separator. The form part has
            // none, so form fields and body run together.
            sb.Append(GetQueryString(queryParams));
            sb.Append(GetHeaders(headerParams));
            sb.Append(GetForms(formParams));

            // An empty body, or one whose text is "null", adds nothing, so it signs the same as
            // having no body.
            if (body != null && !"".Equals(body.ToString()) && !"null".Equals(body.ToString()))
            {
                // Only the log line is masked; the signature uses the unmasked body text.
                log.Info(m => m("payload :: " + CommonUtil.MaskData(body.ToString())));
                sb.Append(body.ToString().Trim());
            }

            //Compute SHA256 HASH (calcuatedhmac)
            string calculatedHmac = ComputeHMACSHA256Base64(clientSigKey, sb.ToString().Trim());

            // This is an empty string when hashing failed, so the caller gets no exception.
            return calculatedHmac;
        }


        /// <summary>
        /// Gets the queryString for the apiRequest 
        /// </summary>
        /// <param name="queryParams">parameter queryParams</param>
        /// <returns> queryString</returns>
        protected static string GetQueryString(List<KeyValuePair<string, string>> queryParams)
        {
            // An empty list gives just ":", so the separator is there even with no query.
            String queryString = "";

            List<KeyValuePair<string, string>> queryParamsNames = new List<KeyValuePair<string, string>>();

            foreach (KeyValuePair<string, string> queryParam in queryParams)
            {
                String name = null;
                String value = null;
                // Pairs with an empty key or value are dropped before and after trimming, so they
                // never count toward the last-item check below.
                if (!ValidationUtil.IsEmpty(queryParam.Key) && !ValidationUtil.IsEmpty(queryParam.Value))
                {
                    name = queryParam.Key.Trim();
                    value = queryParam.Value.Trim();

                    if (!ValidationUtil.IsEmpty(name) && !ValidationUtil.IsEmpty(value))
                    {
                        KeyValuePair<string, string> queryParamItem = new KeyValuePair<string, string>(name, value);
                        queryParamsNames.Add(queryParamItem);
                    }
                }
            }

            // Sorting by key, then by value, makes the signature independent of the order
            // parameters were added. For example b=2, a=9, a=1 becomes a=1&a=9&b=2.
            queryParamsNames.Sort(Compare);

            int i = 0;
            foreach (KeyValuePair<string, string> queryParamItem in queryParamsNames)
            {

                if (!ValidationUtil.IsEmpty(queryParamItem.Value))
                {
                    // No "&" after the last pair. Every kept value is non-empty, so no trailing
                    // "&" can appear.
                    if (i == queryParamsNames.Count - 1)
                        queryString += queryParamItem.Key + "=" + queryParamItem.Value;
                    else
                        queryString += queryParamItem.Key + "=" + queryParamItem.Value + "&";
                }
                i++;
            }

            return queryString + ":";
        }

        /// <summary>
        /// Unlike query and headers, form fields keep their given order, are not trimmed or
        /// filtered, and get no trailing ":".
        /// </summary>
        private static string GetForms(List<KeyValuePair<string, string>> formParams)
        {
            String formParamsStr = "";

            int formParamCount = formParams.Count;
            int j = 0;
            foreach (KeyValuePair<string, string> formItem in formParams)
            {
                if (j == formParamCount - 1)
                    formParamsStr += formItem.Key + "=" + formItem.Value;
                else
                    formParamsStr += formItem.Key + "=" + formItem.Value + "&";
                j++;
            }

            return formParamsStr;
        }

        /// <summary>
        /// Computes the Base64 encoded HMAC-SHA256 of the message
        /// </summary>
        /// <param name="secret">parameter secret</param>
        /// <param name="message">parameter message</param>
        /// <returns>the Base64 encoded hash</returns>
        protected static string ComputeHMACSHA256Base64(String secret, String message)
        {
            // Returning "" rather than throwing means a failed hash only shows up as a rejected
            // signature.
            String sha256_HMAC_Str = "";
            try
            {
                // A null key is hashed as an empty key instead of failing.
                secret = secret ?? "";
                // UTF-8, the encoding the body is sent in, so every character counts in the signature.
                UTF8Encoding encoding = new UTF8Encoding();
                Byte[] keyByteArray = encoding.GetBytes(secret);
                Byte[] messageBytes = encoding.GetBytes(message);
                using (var hmacSha256 = new HMACSHA256(keyByteArray))
                {
                    Byte[] hashmessage = hmacSha256.ComputeHash(messageBytes);
                    sha256_HMAC_Str = Convert.ToBase64String(hashmessage);
                }
            }
            catch (Exception e)
            {
                log.Error(m => m(e.Message, e));
            }
            return sha256_HMAC_Str.Trim();
        }

        /// <summary>
        /// Gets Headers for apiRequest 
        /// </summary>
        /// <param name="headerParams">parameter headerParams</param>
        /// <returns> headerParams</returns>
        private static string GetHeaders(Dictionary<string, string> headerParams)
        {
            // Only headers from the allow-list in IsValidHeaderParam are signed; other headers can
            // change without affecting the signature.
            String headerParamsStr = "";

            int i = 0;

            List<KeyValuePair<string, string>> headerParamsNames = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> headerParam in headerParams)
            {
                if (IsValidHeaderParam(headerParam.Key) && !ValidationUtil.IsEmpty(headerParam.Value))
                {
                    headerParamsNames.Add(headerParam);
                }
            }

            headerParamsNames.Sort(Compare);

            foreach (KeyValuePair<string, string> headerParam in headerParamsNames)
            {
                if (i == headerParamsNames.Count - 1)
                    headerParamsStr += headerParam.Key + "=" + headerParam.Value;
                else
                    headerParamsStr += headerParam.Key + "=" + headerParam.Value + "&";

                i++;
            }
            return headerParamsStr + ":";
        }

        /// <summary>
        /// Checks whether the header param is used in calculating the SIGN.
        /// </summary>
        /// <param name="headerParam">parameter headerParams</param>
        /// <returns> true or false</returns>
        protected static bool IsValidHeaderParam(string headerParam)
        {
            // Matching is exact and case-sensitive, so "Timestamp" is not signed.
            return (!ValidationUtil.IsEmpty(headerParam) &&
                  (headerParam.Equals("requestor_type") ||
                   headerParam.Equals("requestor") ||
                   headerParam.Equals("timestamp") ||
                   headerParam.Equals("product") ||
                   headerParam.Equals("client_key") ||
                   headerParam.Equals("channel") ||
                   headerParam.Equals("X-OPAY-Headers") ||
                   headerParam.Equals("idempotent_request_key")
                   ));
        }

        /// <summary>
        /// Compare two KeyValuePairs  
        /// </summary>
        /// <param name="a">parameter firstpair</param>
        /// <param name="b">parameter secondpair</param>
        /// <returns>the ordinal comparison of the keys, or of the values when the keys are equal</returns>
        private static int Compare(KeyValuePair<string, string> a, KeyValuePair<string, string> b)
        {
            // Ordinal comparison keeps the order the same under any culture, so "B" sorts before
            // "a".
            int returnInt = 0;
            if (String.CompareOrdinal(a.Key, b.Key) == 0)
            {
                returnInt = String.CompareOrdinal(a.Value, b.Value);
            }
            else returnInt = String.CompareOrdinal(a.Key, b.Key);
            return returnInt;
        }

        private static readonly ILog log = LogManager.GetLogger<AuthenticationUtil>();
    }
}
