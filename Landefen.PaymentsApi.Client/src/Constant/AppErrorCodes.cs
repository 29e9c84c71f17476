/*
 * Holds string response codes of the kind AddFieldErrorAndResponseCodes records next to a field
 * name, with one constant per field and failed check. They are grouped by resource: custom fields,
 * paging, customers and their addresses, customer accounts, funding accounts, payments, payment
 * setups and refunds, and then the common request settings. Values are not unique, so the constant
 * picked at a call site carries the meaning, and a code read back cannot always be mapped to a
 * single name.
 */
namespace Landefen.PaymentsApi.Client.Constant
{
    /// <summary>
    /// Every member is a const, so C# copies each value into every compiled caller; a changed code
    /// only takes effect in assemblies rebuilt against this class.
    /// </summary>
    public class AppErrorCodes
    {
        /// <summary>
        /// SYSTEM_ERROR and ERROR_SEGMENT_MISSING both hold "100", the same value as every constant
        /// in the common group at the end of the class.
        /// </summary>
        public const string SYSTEM_ERROR = "100";
        public const string ERROR_SEGMENT_MISSING = "100";
        public const string CUSTOM_FIELD_KEY_INVALID = "3142";
        public const string CUSTOM_FIELD_VALUE_LENGTH_INVALID = "3160";
        public const string CUSTOM_FIELD_VALUE_INVALID = "1052";

        /// <summary>
        /// These match the page_size, from_index and to_index parameter names in
        /// HttpParamConstants.
        /// </summary>
        public const string PAGE_SIZE_INVALID = "770";
        public const string FROM_INDEX_INVALID = "1013";
        public const string TO_INDEX_INVALID = "1014";

        /// <summary>
        /// COMMENTS_INVALID and INVALID_COMMENTS in the payment group are two names for "5161".
        /// </summary>
        public const string QUERY_ID_INVALID = "769";
        public const string COMMENTS_INVALID = "5161";

        /// <summary>
        /// Customer profile codes, matching the first_name, last_name, middle_name, date_of_birth,
        /// ssn, locale, email and phone parameter names in HttpParamConstants.
        /// </summary>
        public const string FIRST_NAME_INVALID = "405";
        public const string LAST_NAME_INVALID = "406";
        public const string MIDDLE_NAME_INVALID = "407";
        public const string DATE_OF_BIRTH_INVALID = "419";
        public const string SSN_INVALID = "404";
        public const string LOCALE_INVALID = "443";
        public const string EMAIL_INVALID = "418";
        public const string HOME_PHONE_INVALID = "415";
        public const string WORK_PHONE_INVALID = "417";
        public const string MOBILE_PHONE_INVALID = "416";

        /// <summary>
        /// Customer address parts have codes separate from the same parts of a customer account
        /// address or a funding account address below, so pick the constant whose prefix matches
        /// the object being checked.
        /// </summary>
        public const string CUSTOMER_ADDRESS_LINE1_INVALID = "408";
        public const string CUSTOMER_ADDRESS_LINE2_INVALID = "409";
        public const string CUSTOMER_ADDRESS_CITY_INVALID = "410";
        public const string CUSTOMER_ADDRESS_STATE_INVALID = "411";
        public const string CUSTOMER_ADDRESS_COUNTRY_INVALID = "414";
        public const string CUSTOMER_ADDRESS_ZIP1_INVALID = "412";
        public const string CUSTOMER_ADDRESS_ZIP2_INVALID = "413";
        public const string CUSTOMER_REFERENCE_INVALID = "5002";
        public const string CUSTOMER_STATUS_INVALID = "442";
        public const string ID_CUSTOMER_INVALID = "441";

        /// <summary>
        /// CUSTOMER_ACCOUNT_NUMBER_INVALID and ACCOUNT_NUMBER_INVALID further down both hold "403".
        /// </summary>
        public const string CUSTOMER_ACCOUNT_HOLDER_NAME_INVALID = "5007";
        public const string CUSTOMER_ACCOUNT_NICKNAME_INVALID = "5008";
        public const string CUSTOMER_ACCOUNT_NUMBER_INVALID = "403";
        public const string CUSTOMER_ACCOUNT_ADDRESS_LINE1_INVALID = "5016";
        public const string CUSTOMER_ACCOUNT_ADDRESS_LINE2_INVALID = "5017";
        public const string CUSTOMER_ACCOUNT_ADDRESS_CITY_INVALID = "5018";
        public const string CUSTOMER_ACCOUNT_ADDRESS_STATE_INVALID = "5019";
        public const string CUSTOMER_ACCOUNT_ADDRESS_COUNTRY_INVALID = "5020";
        public const string CUSTOMER_ACCOUNT_ADDRESS_ZIP1_INVALID = "5021";
        public const string CUSTOMER_ACCOUNT_ADDRESS_ZIP2_INVALID = "5022";
        public const string CUSTOMER_ACCOUNT_REFERENCE_INVALID = "5005";
        public const string CURRENT_BALANCE_INVALID = "421";
        public const string CURRENT_STATEMENT_BALANCE_INVALID = "422";
        public const string MINIMUM_PAYMENT_DUE_INVALID = "423";
        public const string PAST_AMOUNT_DUE_INVALID = "5014";
        public const string PAYMENT_DUE_DATE_INVALID = "420";
        public const string CUSTOMER_ACCOUNT_STATUS_INVALID = "5013";
        public const string ACCOUNT_NUMBER_INVALID = "403";
        public const string STATEMENT_DATE_INVALID = "5170";

        /// <summary>
        /// Has a code distinct from the field-level one ("5009" here against "403" for
        /// CUSTOMER_ACCOUNT_NUMBER_INVALID), so the two cases report different codes.
        /// </summary>
        public const string FORM_PARAM_CUSTOMER_ACCOUNT_NUMBER_INVALID = "5009";

        public const string FUNDING_ACCOUNT_HOLDER_NAME_INVALID = "5024";
        public const string FUNDING_ACCOUNT_NICKNAME_INVALID = "5030";
        /// <summary>
        /// FUNDING_ACCOUNT_NUMBER_MANDATORY and FUNDING_ACCOUNT_NUMBER_INVALID share "750", so a
        /// missing number and a malformed one give the same code and differ only in which constant
        /// the caller picked.
        /// </summary>
        public const string FUNDING_ACCOUNT_NUMBER_MANDATORY = "750";
        public const string FUNDING_ACCOUNT_NUMBER_INVALID = "750";
        public const string FUNDING_ACCOUNT_ADDRESS_LINE1_INVALID = "5031";
        public const string FUNDING_ACCOUNT_ADDRESS_LINE2_INVALID = "5032";
        public const string FUNDING_ACCOUNT_ADDRESS_CITY_INVALID = "5033";
        public const string FUNDING_ACCOUNT_ADDRESS_STATE_INVALID = "5034";
        public const string FUNDING_ACCOUNT_ADDRESS_COUNTRY_INVALID = "5035";
        public const string FUNDING_ACCOUNT_ADDRESS_ZIP1_INVALID = "5036";
        public const string FUNDING_ACCOUNT_ADDRESS_ZIP2_INVALID = "5037";
        public const string ABA_ROUTING_NUMBER_INVALID = "754";
        public const string FUNDING_ACCOUNT_SUBTYPE_INVALID = "5026";
        public const string EXPIRY_DATE_INVALID = "529";
        public const string FUNDING_ACCOUNT_STATUS_INVALID = "5027";
        public const string PAYMENT_CARD_CVV_NUMBER_INVALID = "5100";
        public const string FUNDING_ACCOUNT_ID_INVALID = "5023";

        public const string ACCOUNT_HOLDER_TYPE_INVALID = "985";
        public const string ERROR_FUND_ACCT_INVALID = "589";

        /// <summary>
        /// Of these FORM_PARAM_ codes, the subtype one reuses "5026" from
        /// FUNDING_ACCOUNT_SUBTYPE_INVALID, while number, status, routing number and type each have
        /// a value of their own.
        /// </summary>
        public const string FORM_PARAM_FUNDING_ACCOUNT_NUMBER_INVALID = "5042";
        public const string FORM_PARAM_FUNDING_ACCOUNT_STATUS_INVALID = "448";
        public const string FORM_PARAM_FUNDING_ACCOUNT_SUBTYPE_INVALID = "5026";
        public const string FORM_PARAM_FUNDING_ACCOUNT_ABA_ROUTING_NUMBER_INVALID = "5043";
        public const string FORM_PARAM_FUNDING_ACCOUNT_TYPE_INVALID = "5025";

        /// <summary>
        /// Several payment codes recur verbatim in the payment setup group; for example
        /// PAYMENT_REFERENCE_INVALID, PAYMENT_SETUP_REFERENCE_INVALID and REFUND_REFERENCE_INVALID
        /// are all "574".
        /// </summary>
        public const string PAYMENT_REFERENCE_INVALID = "574";
        public const string PAYER_ID_INVALID = "932";
        public const string AMOUNT_INVALID = "459";
        public const string CARD_CVV_NUMBER_INVALID = "539";
        public const string PAYMENT_DATE_INVALID = "457";
        public const string PAYMENT_METHOD_INVALID = "429";
        public const string FEE_AMOUNT_INVALID = "5039";
        public const string FEE_TYPE_INVALID = "579";
        public const string PAYMENT_SCHEDULE_TYPE_INVALID = "501";
        public const string ID_FUNDING_ACCOUNT_INVALID = "582";
        /// <summary>
        /// ID_PAYMENT_INVALID shares "575" with ID_FEE_INVALID and ID_PAYMENT_SETUP_INVALID,
        /// whereas PAYMENT_ID_INVALID in the refund group uses a different code.
        /// </summary>
        public const string ID_PAYMENT_INVALID = "575";
        public const string INVALID_COMMENTS = "5161";
        public const string RECURRING_PAYMENT_AMOUNT_TYPE_INVALID = "5038";
        public const string PAYMENT_REQUEST_DATE_INVALID = "5413";
        /// <summary>
        /// TRANSACTION_TYPE_INVALID, PAYMENT_SCHEDULE_TYPE_INVALID and
        /// PAYMENT_SETUP_SCHEDULE_TYPE_INVALID all hold "501".
        /// </summary>
        public const string TRANSACTION_TYPE_INVALID = "501";

        /// <summary>
        /// QUERY_PARAM_PAYMENT_STATUS_INVALID and QUERY_PARAM_PAYMENT_SETUP_STATUS_INVALID are both
        /// "5040"; likewise the confirmation number, from date and to date codes are "583", "584"
        /// and "585" in both the payment and payment setup groups.
        /// </summary>
        public const string QUERY_PARAM_PAYMENT_STATUS_INVALID = "5040";
        public const string PAYMENT_CONFIRMATION_NUMBER_INVALID = "583";
        public const string PAYMENT_FROM_DATE_INVALID = "584";
        public const string PAYMENT_TO_DATE_INVALID = "585";
        public const string ID_FEE_INVALID = "575";

        public const string PAYMENT_SETUP_REFERENCE_INVALID = "574";
        public const string PAYMENT_SETUP_AMOUNT_INVALID = "459";
        public const string PAYMENT_SETUP_CARD_CVV_NUMBER_INVALID = "539";
        public const string PAYMENT_SETUP_PAYMENT_METHOD_INVALID = "429";
        public const string PAYMENT_SETUP_FEE_AMOUNT_INVALID = "5039";
        public const string PAYMENT_SETUP_FEE_TYPE_INVALID = "579";
        public const string ID_CUSTOMER_ACCOUNT_INVALID = "581";
        public const string PAYMENT_SETUP_SCHEDULE_TYPE_INVALID = "501";
        /// <summary>
        /// PAYMENT_AMOUNT_TYPE_INVALID below shares "5038" with
        /// RECURRING_PAYMENT_AMOUNT_TYPE_INVALID.
        /// </summary>
        public const string PAYMENT_RECURRING_TYPE_INVALID = "576";
        public const string PAYMENT_RECURRING_COUNT_INVALID = "577";
        public const string PAYMENT_AMOUNT_TYPE_INVALID = "5038";
        public const string PAYMENT_START_DATE_INVALID = "464";
        public const string PAYMENT_END_DATE_INVALID = "466";
        public const string PAYMENT_LIMIT_AMOUNT_INVALID = "1054";
        public const string ID_PAYMENT_SETUP_INVALID = "575";
        public const string PAYMENT_PLAN_ID_INVALID = "675";
        public const string PAYMENT_DEFER_DAYS_INVALID = "5414";
        public const string QUERY_PARAM_PAYMENT_SETUP_STATUS_INVALID = "5040";
        public const string PAYMENT_SETUP_CONFIRMATION_NUMBER_INVALID = "583";
        public const string PAYMENT_SETUP_FROM_DATE_INVALID = "584";
        public const string PAYMENT_SETUP_TO_DATE_INVALID = "585";

        /// <summary>
        /// PAYMENT_ID_INVALID and CUSTOMER_ID_INVALID have codes of their own, distinct from
        /// ID_PAYMENT_INVALID ("575") and ID_CUSTOMER_INVALID ("441").
        /// </summary>
        public const string PAYMENT_ID_INVALID = "1040";
        public const string CUSTOMER_ID_INVALID = "759";
        public const string REFUND_AMOUNT_INVALID = "1039";
        public const string REFUND_TYPE_INVALID = "1038";
        public const string REFUND_REFERENCE_INVALID = "574";

        //Common
        public const string CLIENT_KEY_INVALID = "100";
        /// <summary>
        /// Each code in this common group is "100", the same as SYSTEM_ERROR, so code alone cannot
        /// tell these failures apart; only the field recorded with the code differs.
        /// </summary>
        public const string REQUESTOR_INVALID = "100";
        public const string REQUESTOR_TYPE_INVALID = "100";
        public const string CHANNEL_INVALID = "100";
        public const string PRODUCT_INVALID = "100";
        public const string IDEMPOTENT_REQUEST_KEY_INVALID = "100";
        public const string API_END_POINT_INVALID = "100";
        public const string ATTRIBUTES_INVALID = "100";
    }
}
