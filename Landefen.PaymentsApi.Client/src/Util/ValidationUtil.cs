using System;
using System.Collections.Generic;
using System.Linq;

using Common.Logging;

using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;

using System.Text.RegularExpressions;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// Field validators that never throw on bad input; each failure is added to the passed
    /// exception with its field name and error code, so callers can collect every failure before
    /// raising.
    /// </summary>
    class ValidationUtil
    {
        readonly static ILog log = LogManager.GetLogger<ValidationUtil>();

        /// <summary>
        /// Check whether the given input is empty
        /// </summary>
        /// <param name="data">Input string</param>
        /// <returns>true if the input is empty or false otherwise</returns>
        /// <see cref="System.String.IsNullOrEmpty(string)"/>
        public static Boolean IsEmpty(String data)
        {
            // Same result as String.IsNullOrEmpty; whitespace-only text counts as non-empty.
            if (data == null || data.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates whether the given data is null or empty
        /// </summary>
        /// <param name="data">Object of data</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateMandatoryField(Object data, String fieldName, String appErrorCode, LandefenApiException exc)
        {
            // A null value is recorded here and then skips the string check, because "is" is false
            // for null, so null is recorded only once.
            if (data == null)
            {
                log.Debug(m => m("ValidateMandatoryField :: fieldname : " + fieldName + ", data : " + data));
                exc.AddFieldErrorAndResponseCodes(fieldName, appErrorCode);
            }

            // Only empty strings get a second check.
            // Non-string values pass whenever they are not null.
            if (data is string)
            {
                if (IsEmpty((String)(data)))
                {
                    log.Debug(m => m("ValidateMandatoryField :: fieldname : " + fieldName + ", data : " + data));
                    exc.AddFieldErrorAndResponseCodes(fieldName, appErrorCode);
                }
            }
        }

        /// <summary>
        /// Validates the given data based on the user specified regex pattern. Also checks whether the given data is mandatory or optional.
        /// If mandatory data is empty or null, also raises a validation error to the exception object.
        /// </summary> 
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <param name="pattern">The Validation pattern the given data needs to be validated against</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateData(string data, string fieldName, string appErrorCode, Boolean isMandatory,
                LandefenApiException exc, String pattern)
        {
            // Empty or null optional data is accepted without running the pattern; empty mandatory
            // data is recorded without running the pattern.
            Boolean isEmpty = IsEmpty(data);
            if (isMandatory && isEmpty)
            {
                log.Debug(m => m("ValidateData :: fieldname : " + fieldName + ", data : " + data + ",pattern : " + pattern));
                exc.AddFieldErrorAndResponseCodes(fieldName, appErrorCode);
            }
            else if (!isEmpty)
            {
                // The pattern is compiled on every call. CultureInvariant only affects
                // case-insensitive matching, which none of these patterns use.
                Regex reg = new Regex(pattern, RegexOptions.CultureInvariant);
                // Match succeeds on any substring match, so a pattern without both ^ and $ anchors
                // checks only part of the input.
                if (!reg.Match(data).Success)
                {
                    log.Debug(m => m("ValidateData :: fieldname : " + fieldName + ", data : " + data + ",pattern : " + pattern));
                    exc.AddFieldErrorAndResponseCodes(fieldName, appErrorCode);
                }
            }
        }

        /// <summary>
        /// Validates the given input name against the pre-defined pattern for names in the API. Also checks whether the given data is mandatory or optional.
        /// If mandatory data is empty or null, also raises a validation error to the exception object.
        /// </summary> 
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateName(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Allows 0 to 60 characters from the listed set; no tabs, newlines or letters outside
            // a-z and A-Z, so accented names fail.
            string pattern = "^[0-9a-zA-Z #,.''&\\/\\-@!$%*()_+={}|:;`\\[\\]^~\"]{0,60}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given input customer reference against the pre-defined pattern for customer references in the API. Also checks whether the given data is mandatory or optional.
        /// If mandatory data is empty or null, also raises a validation error to the exception object.
        /// </summary> 
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerReference(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // The "^$|" alternative only matters for empty input, which ValidateData never passes
            // to the pattern.
            string pattern = "^$|^[0-9a-zA-Z #,.''&\\/\\-@!\\$%*()_+={}|:;`\\[\\]^~\"]{0,100}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given first name. 
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFirstName(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            // First, middle, last and account holder names all share the ValidateName rule.
            ValidateName(data, fieldName, appErrorCode, isMandatory, exc);
        }

        /// <summary>
        /// Validates the given last name.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateLastName(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            ValidateName(data, fieldName, appErrorCode, isMandatory, exc);
        }

        /// <summary>
        /// Validates the given middle name.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateMiddleName(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            ValidateName(data, fieldName, appErrorCode, isMandatory, exc);
        }

        /// <summary>
        /// Validates the given ssn value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateSsn(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            // Exactly 9 digits, with no dashes, for example 123456789.
            string pattern = "^[0-9]{9}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given locale value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateLocale(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            // Two lowercase letters, underscore, two uppercase letters, for example en_US.
            string pattern = "^[a-z]{2}_[A-Z]{2}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given email value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateEmail(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            string pattern = "^[a-zA-Z0-9!#$%&'*+\\-/=?^._`{|}~]+@[a-zA-Z0-9_.\\-]+\\.[a-zA-Z0-9._]{0,100}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given home phone number value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateHomePhone(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            // Exactly 10 digits with no separators, for example 4085551234; home, mobile and work
            // phones use the same rule.
            string pattern = "^[0-9]{10}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given mobile phone number value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateMobilePhone(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            string pattern = "^[0-9]{10}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given work phone number value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateWorkPhone(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            string pattern = "^[0-9]{10}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given date of format YYYY-MM-DD.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateDateFormat(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Checks shape and ranges only: 2021-02-31 passes because the day is not checked
            // against the month.
            string pattern = "^[0-9]{4}-(0[1-9]|1[0-2])-(0[1-9]|[1-2][0-9]|3[0-1])$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given general purpose comments value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateComments(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Same set as names plus \s, so tabs and newlines are allowed, and up to 1000
            // characters.
            string pattern = "^[0-9a-zA-Z #,.''&\\/\\-@!$%*()_+={}|:;`\\[\\]^~\\s\"]{0,1000}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given address line1 value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateAddressLine1(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            // Same set as names without the doubled quote, up to 100 characters; line 2 uses the
            // identical rule.
            string pattern = "^[0-9a-zA-Z #,.'&/\\-@!$%*()_+={}|:;`\\[\\]^~\"]{0,100}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given address line2 value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateAddressLine2(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            string pattern = "^[0-9a-zA-Z #,.'&/\\-@!$%*()_+={}|:;`\\[\\]^~\"]{0,100}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exc, pattern);
        }

        /// <summary>
        /// Validates the given city value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCity(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Letters, digits, space, comma, period and hyphen only, up to 20 characters.
            string pattern = "^[0-9a-zA-Z ,.\\-]{0,20}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given state value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateState(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Exactly two letters, for example "CA".
            string pattern = "^[a-zA-Z]{2}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given country value.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCountry(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Exactly three letters, for example USA.
            string pattern = "^[a-zA-Z]{3}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given zip value for the first part. Example 95128 in 95128-2842
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateZip1(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Exactly five digits, for example 95128.
            string pattern = "^[0-9]{5}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given zip value for the first part of a funding account address. Example 95128 in 95128-2842.
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFundZip1(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Funding-account zip is looser: 2 to 10 letters, digits, spaces or hyphens, for
            // example "SW1A 1AA".
            string pattern = "^[a-zA-Z0-9 \\-]{2,10}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the given zip value for the second part. Example 2842 in 95128-2842
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="fieldName">Unique name of the field</param>
        /// <param name="appErrorCode">Error code string corresponding to the failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <returns>void</returns>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateZip2(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Exactly four digits, for example 2842.
            string pattern = "^[0-9]{4}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates the customer address.
        /// </summary>
        /// <param name="address">The address object to be validated</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAddress(Address address, LandefenApiException exception)
        {
            // A null address is skipped without error; all address parts are optional here.
            if (address != null)
            {
                // Field names are prefixed with "address.", for example "address.address_city".
                String addressBaseName = "address.";
                ValidateAddressLine1(address.GetAddressLine1(), addressBaseName + "address_line1", AppErrorCodes.CUSTOMER_ADDRESS_LINE1_INVALID, false, exception);
                ValidateAddressLine2(address.GetAddressLine2(), addressBaseName + "address_line2", AppErrorCodes.CUSTOMER_ADDRESS_LINE2_INVALID, false, exception);
                ValidateCity(address.GetAddressCity(), addressBaseName + "address_city", AppErrorCodes.CUSTOMER_ADDRESS_CITY_INVALID, false, exception);
                ValidateState(address.GetAddressState(), addressBaseName + "address_state", AppErrorCodes.CUSTOMER_ADDRESS_STATE_INVALID, false, exception);
                ValidateCountry(address.GetAddressCountry(), addressBaseName + "address_country", AppErrorCodes.CUSTOMER_ADDRESS_COUNTRY_INVALID, false, exception);
                ValidateZip1(address.GetAddressZip1(), addressBaseName + "address_zip1", AppErrorCodes.CUSTOMER_ADDRESS_ZIP1_INVALID, false, exception);
                ValidateZip2(address.GetAddressZip2(), addressBaseName + "address_zip2", AppErrorCodes.CUSTOMER_ADDRESS_ZIP2_INVALID, false, exception);
            }
        }

        /// <summary>
        /// Validates the customer account address.
        /// </summary>
        /// <param name="address">The address object to be validated</param>
        /// <param name="baseName">The base name for the address related fields</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAccountAddress(Address address, String baseName, LandefenApiException exception)
        {
            // Callers pass the prefix, for example baseName "x.address." gives
            // "x.address.address_city".
            if (address != null)
            {
                ValidateAddressLine1(address.GetAddressLine1(), baseName + "address_line1", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_LINE1_INVALID, false, exception);
                ValidateAddressLine2(address.GetAddressLine2(), baseName + "address_line2", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_LINE2_INVALID, false, exception);
                ValidateCity(address.GetAddressCity(), baseName + "address_city", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_CITY_INVALID, false, exception);
                ValidateState(address.GetAddressState(), baseName + "address_state", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_STATE_INVALID, false, exception);
                ValidateCountry(address.GetAddressCountry(), baseName + "address_country", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_COUNTRY_INVALID, false, exception);
                ValidateZip1(address.GetAddressZip1(), baseName + "address_zip1", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_ZIP1_INVALID, false, exception);
                ValidateZip2(address.GetAddressZip2(), baseName + "address_zip2", AppErrorCodes.CUSTOMER_ACCOUNT_ADDRESS_ZIP2_INVALID, false, exception);
            }
        }

        /// <summary>
        /// Validates the funding account address.
        /// </summary>
        /// <param name="address">The address object to be validated</param>
        /// <param name="exception">Exception object all the validation failures need to be added to</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFundingAccountAddress(Address address, LandefenApiException exception)
        {
            // Same fields as the customer address with 5031 to 5037 codes, but the first zip part
            // uses the looser ValidateFundZip1 rule.
            if (address != null)
            {
                String baseName = "address.";
                ValidateAddressLine1(address.GetAddressLine1(), baseName + "address_line1", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_LINE1_INVALID, false, exception);
                ValidateAddressLine2(address.GetAddressLine2(), baseName + "address_line2", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_LINE2_INVALID, false, exception);
                ValidateCity(address.GetAddressCity(), baseName + "address_city", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_CITY_INVALID, false, exception);
                ValidateState(address.GetAddressState(), baseName + "address_state", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_STATE_INVALID, false, exception);
                ValidateCountry(address.GetAddressCountry(), baseName + "address_country", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_COUNTRY_INVALID, false, exception);
                ValidateFundZip1(address.GetAddressZip1(), baseName + "address_zip1", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_ZIP1_INVALID, false, exception);
                ValidateZip2(address.GetAddressZip2(), baseName + "address_zip2", AppErrorCodes.FUNDING_ACCOUNT_ADDRESS_ZIP2_INVALID, false, exception);
            }
        }

        /// <summary>
        /// Validates account holder name
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exc">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateAccountHolderName(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exc)
        {
            ValidateName(data, fieldName, appErrorCode, isMandatory, exc);
        }

        /// <summary>
        /// Validates nick name
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateNickname(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Same set as names but up to 32 characters.
            string pattern = "^[0-9a-zA-Z #,.''&\\/\\-@!$%*()_+={}|:;`\\[\\]^~\"]{0,32}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates customer account reference
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAccountReference(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Letters, digits, period, underscore and hyphen, up to 50 characters; payment and
            // refund references use the same rule.
            string pattern = "^[a-zA-Z0-9._\\-]{0,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates customer account number
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAccountNumber(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // 4 to 32 characters from letters, digits and the listed symbols.
            string pattern = "^[a-zA-Z0-9\\-_\\/!@#$%&*{}.]{4,32}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates customer account balance
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAccountBalance(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Optional sign, 1 to 14 integer digits and up to 2 decimals, for example -120.5 or
            // +99.99; "1." and ".5" fail.
            string pattern = "^(\\+|\\-)?([0-9]{1,14}(\\.[0-9][0-9]?)?)$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates amount
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateAmount(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Same as the balance rule but with no sign, so negative amounts fail.
            string pattern = "^([0-9]{1,14}(\\.[0-9][0-9]?)?)$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates card CVV number
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCardCvvNumber(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Three or four digits.
            string pattern = "^[0-9]{3,4}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates payment reference
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidatePaymentReference(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            string pattern = "^[a-zA-Z0-9._\\-]{0,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }


        /// <summary>
        /// Validates refund reference
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateRefundReference(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            string pattern = "^[a-zA-Z0-9._\\-]{0,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates payment confirmation number
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateConfirmationNumber(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Letters and digits only, up to 30 characters.
            string pattern = "^[a-zA-Z0-9]{0,30}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates recurring payment count
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidatePaymentRecurringCount(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Up to 3 digits, so 0 to 999; leading zeros pass.
            string pattern = "^[0-9]{0,3}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates payment plan id
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidatePaymentPlanId(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Up to 9 digits.
            string pattern = "^[0-9]{0,9}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates payment defer days
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidatePaymentDeferDays(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // One or two digits, so 0 to 99.
            string pattern = "^[0-9]{1,2}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates funding account number
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFundingAccountNumber(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // 4 to 32 letters or digits with no symbols, stricter than the customer account
            // number.
            string pattern = "^[a-zA-Z0-9]{4,32}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates ABA Routing number
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateABARoutingNumber(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Exactly 9 digits; the routing checksum is not verified.
            string pattern = "^[0-9]{9}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates card expiry date
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateExpiryDate(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Two digits, slash, two digits, for example 12/25; month range is not checked, so
            // 13/25 passes.
            string pattern = "^[0-9]{2}/[0-9]{2}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates page size
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidatePageSize(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Up to 3 digits, so at most 999.
            string pattern = "^[0-9]{0,3}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }


        /// <summary>
        /// Validates from index
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFromIndex(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Up to 4 digits, so at most 9999; from and to indexes are not compared.
            string pattern = "^[0-9]{0,4}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates to index
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateToIndex(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            string pattern = "^[0-9]{0,4}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates query ID
        /// </summary>
        /// <param name="data">The user input data to be validated</param>
        /// <param name="fieldName">The name of the input data</param>
        /// <param name="appErrorCode">The error code in case of validation failure</param>
        /// <param name="isMandatory">This variables states whether the given data is mandatory (true) or optional(false)</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateQueryId(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Letters and digits only, up to 50 characters.
            string pattern = "^[a-zA-Z0-9]{0,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validates invocation context
        /// </summary>
        /// <param name="invocContext">The user input invocation context to be validated</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateInvocationContext(InvocationContext invocContext, LandefenApiException exception)
        {
            // A null context adds a single "invocationContext" error, and its fields are not
            // checked.
            if (invocContext != null)
            {
                // Every context field failure uses code 100, so only the field name tells them
                // apart.
                ValidateMandatoryField(invocContext.GetChannel(), "channel", AppErrorCodes.CHANNEL_INVALID, exception);
                ValidateClientKey(invocContext.GetClientKey(), "client_key", AppErrorCodes.CLIENT_KEY_INVALID, true, exception);
                ValidateIdempotentRequestKey(invocContext.GetIdempotentRequestKey(), "idempotent_request_key", AppErrorCodes.IDEMPOTENT_REQUEST_KEY_INVALID, true, exception);
                ValidateRequestor(invocContext.GetRequestor(), "requestor", AppErrorCodes.REQUESTOR_INVALID, true, exception);
                // Product, channel and requestor type are only checked for presence; a non-string
                // value passes whenever it is not null.
                ValidateMandatoryField(invocContext.GetProduct(), "product", AppErrorCodes.PRODUCT_INVALID, exception);
                ValidateMandatoryField(invocContext.GetRequestorType(), "requestor_type", AppErrorCodes.REQUESTOR_TYPE_INVALID, exception);
                ValidateAttributes(invocContext.GetAttributes(), exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("invocationContext", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
        }

        /// <summary>
        /// Validates the map of attributes.
        /// </summary>
        /// <param name="attributes">The attribute list to be validated</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateAttributes(Attributes attributes, LandefenApiException exception)
        {
            // A null or empty attribute list passes without error.
            if (attributes != null && attributes.GetList() != null && attributes.GetList().Count > 0)
            {
                foreach (Model.BaseModel.Attribute attr in attributes.GetList())
                {
                    // An empty key is recorded as "attributes." with nothing after it, since the
                    // key itself is the empty part.
                    if (IsEmpty(attr.GetKey()))
                    {
                        exception.AddFieldErrorAndResponseCodes("attributes." + attr.GetKey(), AppErrorCodes.ATTRIBUTES_INVALID);
                    }

                    // A key and a value that are both empty give two errors for the same field
                    // name.
                    if (IsEmpty(attr.GetValue()))
                    {
                        exception.AddFieldErrorAndResponseCodes("attributes." + attr.GetKey(), AppErrorCodes.ATTRIBUTES_INVALID);
                    }
                }
            }
        }

        /// <summary>
        /// Validate client key
        /// </summary>
        /// <param name="data">The user input data string to be validated</param>
        /// <param name="fieldName">The input data key</param>
        /// <param name="appErrorCode">The error code to be displayed in case of validation failure</param>
        /// <param name="isMandatory">is mandatory or not</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateClientKey(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // 1 to 50 letters, digits, underscores or hyphens.
            string pattern = "^[a-zA-Z0-9_\\-]{1,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validate idempotent key
        /// </summary>
        /// <param name="data">The user input data string to be validated</param>
        /// <param name="fieldName">The input data key</param>
        /// <param name="appErrorCode">The error code to be displayed in case of validation failure</param>
        /// <param name="isMandatory">is mandatory or not</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateIdempotentRequestKey(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // 1 to 50 letters or digits, with no hyphens, so GUID text with dashes fails.
            string pattern = "^[a-zA-Z0-9]{1,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validate requestor
        /// </summary>
        /// <param name="data">The user input data string to be validated</param>
        /// <param name="fieldName">The input data key</param>
        /// <param name="appErrorCode">The error code to be displayed in case of validation failure</param>
        /// <param name="isMandatory">is mandatory or not</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateRequestor(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // 1 to 50 letters or digits.
            string pattern = "^[a-zA-Z0-9]{1,50}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validate Landefen account ID
        /// </summary>
        /// <param name="data">The user input data string to be validated</param>
        /// <param name="fieldName">The input data key</param>
        /// <param name="appErrorCode">The error code to be displayed in case of validation failure</param>
        /// <param name="isMandatory">is mandatory or not</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateId(string data, string fieldName, string appErrorCode, Boolean isMandatory, LandefenApiException exception)
        {
            // Up to 20 digits, which is more than a long holds.
            string pattern = "^[0-9]{0,20}$";
            ValidateData(data, fieldName, appErrorCode, isMandatory, exception, pattern);
        }

        /// <summary>
        /// Validate customer object
        /// </summary>
        /// <param name="customer">The user input customer to be validated</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerData(Customer customer, LandefenApiException exception)
        {
            ValidateFirstName(customer.GetFirstName(), "first_name", AppErrorCodes.FIRST_NAME_INVALID, false, exception);
            ValidateMiddleName(customer.GetMiddleName(), "middle_name", AppErrorCodes.MIDDLE_NAME_INVALID, false, exception);
            ValidateDateFormat(customer.GetDateOfBirth(), "date_of_birth", AppErrorCodes.DATE_OF_BIRTH_INVALID, false, exception);
            ValidateSsn(customer.GetSsn(), "ssn", AppErrorCodes.SSN_INVALID, false, exception);
            ValidateLocale(customer.GetLocale(), "locale", AppErrorCodes.LOCALE_INVALID, false, exception);
            ValidateEmail(customer.GetEmail(), "email", AppErrorCodes.EMAIL_INVALID, false, exception);
            ValidateHomePhone(customer.GetHomePhone(), "home_phone", AppErrorCodes.HOME_PHONE_INVALID, false, exception);
            ValidateWorkPhone(customer.GetWorkPhone(), "work_phone", AppErrorCodes.WORK_PHONE_INVALID, false, exception);
            ValidateMobilePhone(customer.GetMobilePhone(), "mobile_phone", AppErrorCodes.MOBILE_PHONE_INVALID, false, exception);
            ValidateComments(customer.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            ValidateCustomerAddress(customer.GetAddress(), exception);
            // Custom field names get the "custom_fields." prefix, for example
            // "custom_fields.tier".
            ValidateCustomFields(customer.GetCustomFields(), "custom_fields.", exception);
        }

        /// <summary>
        /// Validate customer account object
        /// </summary>
        /// <param name="custAcct">The user input customer account to be validated</param>
        /// <param name="baseName">The base name for the account related fields</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomerAccountData(CustomerAccount custAcct, String baseName, LandefenApiException exception)
        {
            ValidateNickname(custAcct.GetNickname(), baseName + "nickname", AppErrorCodes.CUSTOMER_ACCOUNT_NICKNAME_INVALID, false, exception);
            ValidateCustomerAccountReference(custAcct.GetCustomerAccountReference(), baseName + "customer_account_reference", AppErrorCodes.CUSTOMER_ACCOUNT_REFERENCE_INVALID, false, exception);
            ValidateCustomerAccountNumber(custAcct.GetAccountNumber(), baseName + "account_number", AppErrorCodes.CUSTOMER_ACCOUNT_NUMBER_INVALID, true, exception);
            ValidateCustomerAccountBalance(custAcct.GetCurrentBalance(), baseName + "current_balance", AppErrorCodes.CURRENT_BALANCE_INVALID, false, exception);
            ValidateCustomerAccountBalance(custAcct.GetCurrentStatementBalance(), baseName + "current_statement_balance", AppErrorCodes.CURRENT_STATEMENT_BALANCE_INVALID, false, exception);
            ValidateCustomerAccountBalance(custAcct.GetMinimumPaymentDue(), baseName + "minimum_payment_due", AppErrorCodes.MINIMUM_PAYMENT_DUE_INVALID, false, exception);
            ValidateCustomerAccountBalance(custAcct.GetPastAmountDue(), baseName + "past_amount_due", AppErrorCodes.PAST_AMOUNT_DUE_INVALID, false, exception);
            ValidateDateFormat(custAcct.GetPaymentDueDate(), baseName + "payment_due_date", AppErrorCodes.PAYMENT_DUE_DATE_INVALID, false, exception);
            ValidateDateFormat(custAcct.GetStatementDate(), baseName + "statement_date", AppErrorCodes.STATEMENT_DATE_INVALID, false, exception);
            // Address fields are named under baseName, for example "x.address.address_zip1".
            ValidateCustomerAccountAddress(custAcct.GetAddress(), baseName + "address.", exception);
            ValidateCustomFields(custAcct.GetCustomFields(), baseName + "custom_fields.", exception);
        }

        /// <summary>
        /// Validate funding account object
        /// </summary>
        /// <param name="fundAcct">The user input funding account to be validated</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateFundingAccountData(FundingAccount fundAcct, LandefenApiException exception)
        {
            ValidateNickname(fundAcct.GetNickname(), "nickname", AppErrorCodes.FUNDING_ACCOUNT_NICKNAME_INVALID, false, exception);
            ValidateABARoutingNumber(fundAcct.GetAbaRoutingNumber(), "aba_routing_number", AppErrorCodes.ABA_ROUTING_NUMBER_INVALID, false, exception);
            ValidateExpiryDate(fundAcct.GetExpiryDate(), "expiry_date", AppErrorCodes.EXPIRY_DATE_INVALID, false, exception);
            ValidateCardCvvNumber(fundAcct.GetCardCvvNumber(), "card_cvv_number", AppErrorCodes.CARD_CVV_NUMBER_INVALID, false, exception);
            // Uses the same comments field name and code, 5161, as the customer.
            ValidateComments(fundAcct.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            ValidateFundingAccountAddress(fundAcct.GetAddress(), exception);
            ValidateCustomFields(fundAcct.GetCustomFields(), "custom_fields.", exception);
        }

        /// <summary>
        /// Checks whether the input data is XSS vulnerable
        /// </summary>
        /// <param name="text">The user input data string to be validated</param>
        /// <returns>True if the input data string is XSS vulnerable</returns>
        public static bool IsXSSText(string text)
        {
            if (IsEmpty(text))
            {
                return false;
            }

            // Matches "<" or "%3C" followed by optional slashes and a run of letters, digits or %,
            // so "<b" and "%3cdiv" match. It is case-sensitive for the tag letters, so "<B" fails
            // here.
            string script_ptrn = "\\A.*\\s*((%3[C|c])|<)((%2[F|f])|/)*[a-z0-9\n\r\t%]+((%3[E|e])|(%3[E|e])|>)*\\s*.*\\z";
            // Second check: "<" followed later by "script" or "style" in any case, any "alert(",
            // or "<" followed later by "=".
            string special_chars = "(.*[<].*(?i)(script))|(.*alert(.*))|(.*[<].*(?i)(style))|(.*[<].*[=].*)";

            Regex reg = new Regex(script_ptrn, RegexOptions.CultureInvariant);
            if (reg.Match(text).Success)
            {
                return true;
            }

            reg = new Regex(special_chars, RegexOptions.CultureInvariant);
            if (reg.Match(text).Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether the map of input data points is free of XSS vulnerable text. Also validates key/value pairs of input.
        /// </summary>
        /// <param name="customFields">The user input map of string to validate</param>
        /// <param name="baseName">The base key name for the map of input</param>
        /// <param name="exception">The exception object to be updated in case of validation failure</param>
        /// <exception cref="Landefen.PaymentsApi.Client.Exceptions.LandefenApiException">Exception that consists of all the 
        /// validation failures for the API request.</exception>
        public static void ValidateCustomFields(Dictionary<string, string> customFields, string baseName, LandefenApiException exception)
        {
            // A null or empty map passes without error.
            if (customFields != null && customFields.Count > 0)
            {
                foreach (KeyValuePair<string, string> entry in customFields)
                {
                    // An empty or markup-like key gives code 3142 under baseName plus the key.
                    if (IsEmpty(entry.Key) || IsXSSText(entry.Key))
                    {
                        exception.AddFieldErrorAndResponseCodes(baseName + entry.Key, AppErrorCodes.CUSTOM_FIELD_KEY_INVALID);
                    }

                    // Markup in the value gives 1052; otherwise a value longer than 64 characters
                    // gives 3160. A null value passes.
                    if (IsXSSText(entry.Value))
                    {
                        exception.AddFieldErrorAndResponseCodes(baseName + entry.Key, AppErrorCodes.CUSTOM_FIELD_VALUE_INVALID);
                    }
                    else if (entry.Value != null && entry.Value.Length > 64)
                    {
                        exception.AddFieldErrorAndResponseCodes(baseName + entry.Key, AppErrorCodes.CUSTOM_FIELD_VALUE_LENGTH_INVALID);
                    }
                }
            }
        }
    }
}
