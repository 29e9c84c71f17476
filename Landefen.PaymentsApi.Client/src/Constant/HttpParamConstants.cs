/*
 * Collects the names used on the wire for request headers, JSON fields, path placeholders and
 * query parameters, along with a few literal values and punctuation strings. LandefenApiException
 * reads two of them, response_codes and response_text, as response header keys and splits their
 * values into paired ResponseCode entries. Some names appear under two constants with the same
 * value, and many field names line up with codes in AppErrorCodes, so changing a value here
 * changes what is sent or looked up.
 */
using System;

namespace Landefen.PaymentsApi.Client.Constant
{
    /// <summary>
    /// Contains all the HTTP parameters related to payment gateway.
    /// </summary>
    public class HttpParamConstants
    {
        /// <summary>
        /// Values are used as written, so case matters: the HTTP header names use header casing and
        /// the rest use lower snake case.
        /// </summary>
        public const string CLIENT_KEY = "client_key";
        public const string AUTHORIZATION_HEADER = "Authorization";
        public const string PRODUCT = "product";
        public const string CHANNEL = "channel";
        public const string REQUESTOR = "requestor";
        public const string REQUESTOR_TYPE = "requestor_type";
        public const string TIMESTAMP = "timestamp";
        public const string IDEMPOTENT_REQUEST_KEY = "idempotent_request_key";
        public const string HEADER_CONTENT_TYPE = "Content-Type";
        public const string X_OPAY_HEADERS = "X-OPAY-Headers";
        public const string ACCEPT = "accept";
        /// <summary>
        /// ConstructFromHttpResponse looks up this key and RESPONSE_TEXT in the error's headers;
        /// for response_codes "5009,403" and response_text "bad number|bad id", splitting on ','
        /// and '|' gives two codes and two texts, paired by index into two ResponseCode entries. If
        /// either header is absent or the counts differ, no ResponseCode is added.
        /// </summary>
        public const string RESPONSE_CODES = "response_codes";
        public const string RESPONSE_TEXT = "response_text";
        public const string REQUEST_UUID = "request_uuid";
        public const string ATTRIBUTES = "attributes";
        public const string ATTRIBUTE = "attribute";
        public const string API_END_POINT = "api_end_point";

        public const string CUSTOMER_REFERENCE = "customer_reference";
        public const string FIRST_NAME = "first_name";
        public const string LAST_NAME = "last_name";
        public const string MIDDLE_NAME = "middle_name";
        public const string GENDER = "gender";
        public const string SSN = "ssn";
        public const string LANGUAGE = "language";
        public const string EMAIL = "email";
        public const string ADDRESS_LINE1 = "address_line1";
        public const string ADDRESS_LINE2 = "address_line2";
        public const string ADDRESS_CITY = "address_city";
        public const string ADDRESS_STATE = "address_state";
        public const string ADDRESS_COUNTRY = "address_country";
        public const string ADDRESS_ZIP1 = "address_zip1";
        public const string ADDRESS_ZIP2 = "address_zip2";
        public const string ACCOUNT_TYPE = "account_type";
        /// <summary>
        /// YES and NO equal the Description texts on the ACHEligibleFlag and ATMEligibleFlag
        /// members.
        /// </summary>
        public const string YES = "yes";
        public const string NO = "no";
        public const string DATE_OF_BIRTH = "date_of_birth";
        public const string HOME_PHONE = "home_phone";
        public const string WORK_PHONE = "work_phone";
        public const string MOBILE_PHONE = "mobile_phone";
        public const string CUSTOMER_ACCOUNTS = "customer_accounts";
        public const string FUNDING_ACCOUNTS = "funding_accounts";

        public const string PAYMENTS = "payments";
        public const string CUSTOMER = "customer";
        public const string ADDRESS = "address";
        public const string COMMENTS = "comments";
        public const string ID = "id";
        public const string STATUS = "status";
        public const string URL = "url";

        /// <summary>
        /// PATH_PARAM_ values are upper case, while the QUERY_PARAM_ constants further down name
        /// the same identifiers in lower case, so the two sets are not interchangeable.
        /// </summary>
        public const string PATH_PARAM_ID_CUSTOMER = "ID_CUSTOMER";
        public const string PATH_PARAM_ID_FUNDING_ACCOUNT = "ID_FUNDING_ACCOUNT";
        public const string PATH_PARAM_ID_PAYMENT = "ID_PAYMENT";
        public const string PATH_PARAM_ID_CUSTOMER_ACCOUNT = "ID_CUSTOMER_ACCOUNT";
        public const string PATH_PARAM_ID_PAYMENT_SETUP = "ID_PAYMENT_SETUP";
        public const string PATH_PARAM_ID_FEE = "ID_FEE";

        public const string CARD_CVV_NUMBER = "card_cvv_number";
        public const string DELETED = "deleted";

        public const string PAYMENT_SETUP_SCHEDULE_TYPE = "payment_setup_schedule_type";
        public const string PAYMENT_RECURRING_TYPE = "payment_recurring_type";
        public const string PAYMENT_RECURRING_COUNT = "payment_recurring_count";
        public const string PAYMENT_AMOUNT_TYPE = "payment_amount_type";
        public const string PAYMENT_START_DATE = "payment_start_date";
        public const string PAYMENT_END_DATE = "payment_end_date";
        public const string PAYMENT_LIMIT_AMOUNT = "payment_limit_amount";
        public const string PAYMENT_SCHEDULE = "payment_schedule";

        public const string RETRIEVE_LIST = "list";
        public const string TOTAL_RESULTS_COUNT = "total_results_count";
        public const string HAS_MORE_RESULTS = "has_more_results";
        public const string FROM_INDEX = "from_index";
        public const string TO_INDEX = "to_index";

        //funding account params
        public const string ACH_ELIGIBLE_FLAG = "ach_eligible_flag";
        public const string ACCOUNT_HOLDER_NAME = "account_holder_name";
        public const string NICKNAME = "nickname";
        public const string ACCOUNT_NUMBER = "account_number";
        public const string ISSUER_NAME = "issuer_name";
        public const string ABA_ROUTING_NUMBER = "aba_routing_number";
        public const string ACCOUNT_SUBTYPE = "account_subtype";
        /// <summary>
        /// CURRENCY_CODE_3D and CURRENCY_CODE3D both hold "currency_code3d", and EXPIRY_DATE and
        /// CARD_EXPIRY_DATE both hold "expiry_date", so either name in a pair produces the same
        /// field.
        /// </summary>
        public const string CURRENCY_CODE_3D = "currency_code3d";
        public const string EXPIRY_DATE = "expiry_date";
        public const string ACCOUNT_HOLDER_TYPE = "account_holder_type";
        /// <summary>
        /// Upper case, unlike the "personal" Description on FundingAccountHolderType.PERSONAL;
        /// Newtonsoft's StringEnumConverter writes enum member names rather than Description text,
        /// so this value equals what that converter emits for the member.
        /// </summary>
        public const string ACCOUNT_HOLDER_TYPE_PERSONAL = "PERSONAL";
        public const string CUSTOM_FIELDS = "custom_fields";

        //payment params
        public const string PAYMENT_REFERENCE = "payment_reference";
        public const string AMOUNT = "amount";
        public const string PAYMENT_DATE = "payment_date";
        public const string FEE = "fee";
        public const string FEE_AMOUNT = "fee_amount";
        public const string FEE_TYPE = "fee_type";
        public const string FUNDING_ACCOUNT = "funding_account";
        public const string CUSTOMER_ACCOUNT = "customer_account";
        public const string CONFIRMATION_NUMBER = "confirmation_number";
        public const string PAYMENT_ENTRY_DATE = "payment_entry_date";
        public const string PAYMENT_RETURN_DATE = "payment_return_date";
        public const string RETURN_CODE = "return_code";

        //customer account params
        public const string CURRENT_BALANCE = "current_balance";
        public const string CURRENT_STATEMENT_BALANCE = "current_statement_balance";
        public const string MINIMUM_PAYMENT_DUE = "minimum_payment_due";
        public const string PAST_AMOUNT_DUE = "past_amount_due";
        public const string PAYMENT_DUE_DATE = "payment_due_date";
        public const string ATM_ELIGIBLE_FLAG = "atm_eligible_flag";
        public const string PAYMENT_METHOD = "payment_method";
        public const string PAYMENT_SCHEDULE_TYPE = "payment_schedule_type";
        public const string PAYMENT_PLAN_ID = "payment_plan_id";
        public const string PAYMENT_DEFER_DAYS = "payment_defer_days";
        /// <summary>
        /// The leading underscore is part of the value as well as the name.
        /// </summary>
        public const string _TXN_PYMNT_SCHLD_TYPE = "_txn_pymnt_schld_type";
        public const string RECURRING_PAYMENT_AMOUNT_TYPE = "recurring_payment_amount_type";
        public const string STATEMENT_DATE = "statement_date";

        public const string PAYMENT_REQUEST_DATE = "payment_request_date";
        public const string PAGE_SIZE = "page_size";
        public const string QUERY_ID = "query_id";
        public const string FROM_DATE = "from_date";
        public const string TO_DATE = "to_date";
        /// <summary>
        /// Each spelling is sent as written: this value uses "enrolment", while AUTOPAY_ENROLLMENT
        /// uses "enrollment".
        /// </summary>
        public const string VARIABLE_RECURRING_ENROLMENT = "variable_recurring_enrolment";

        public const string AUTOPAY_ENROLLMENT = "autopay_enrollment";

        public const string CUSTOMER_ACCOUNT_REFERENCE = "customer_account_reference";
        public const string CURRENCY_CODE3D = "currency_code3d";
        public const string CARD_EXPIRY_DATE = "expiry_date";
        public const string LOCALE = "locale";
        public const string PAYMENT = "payment";
        public const string PAYMENT_SETUP = "payment_setup";
        /// <summary>
        /// Unlike the other field names, this is a bracketed path, written with the same "[" and
        /// "]" characters as LEFT_SQUARE_BRACE and RIGHT_SQUARE_BRACE.
        /// </summary>
        public const string PAYER_ID = "CustomerSnapshotResponse[id]";
        public const string TRANSACTION_TYPE = "transaction_type";
        public const string PAYMENT_SETUP_REFERENCE = "payment_setup_reference";

        public const string REFUND = "refund";
        public const string REFUND_REFERENCE = "refund_reference";
        public const string REFUND_TYPE = "refund_type";

        public const string QUERY_PARAM_ID_CUSTOMER = "id_customer";
        public const string QUERY_PARAM_ID_FUNDING_ACCOUNT = "id_funding_account";
        public const string QUERY_PARAM_ID_CUSTOMER_ACCOUNT = "id_customer_account";

        /// <summary>
        /// These are the lower-case text forms of a boolean, not bool values.
        /// </summary>
        public const string TRUE = "true";
        public const string FALSE = "false";
        public const string DOT = ".";
        public const string LEFT_SQUARE_BRACE = "[";
        public const string RIGHT_SQUARE_BRACE = "]";
        /// <summary>
        /// The only int in the class; 500 is the value of HttpStatusCode.InternalServerError, one
        /// of the four statuses for which ConstructFromHttpResponse wraps the response into errors.
        /// </summary>
        public const int EXCEPTION_CODE = 500;
        /// <summary>
        /// Camel case, unlike the snake case names above.
        /// </summary>
        public const string INVOCATION_CONTEXT = "invocationContext";
    }
}
