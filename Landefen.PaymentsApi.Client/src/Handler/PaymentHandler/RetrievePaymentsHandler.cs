/*
 * Searches a customer's payments using optional query filters. Process validates the filters and
 * the invocation context, then CallAPI converts the status and schedule-type enum sets to their
 * wire strings and passes every filter to RetrievePayments. Filters left unset go to the client as
 * null, since the two list helpers return null for null or empty sets. Without query data no
 * request is sent, and a null result is passed on to ResponseWrapper. Errors are rethrown as
 * LandefenApiException with the masked request attached.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Handler.PaymentHandler
{
    /// <summary>
    /// Declared without an access modifier, so this class is internal to its assembly.
    /// </summary>
    class RetrievePaymentsHandler
    {
        private static readonly ILog log = LogManager.GetLogger<RetrievePaymentsHandler>();

        public Payments Process(Payments payments)
        {
            log.Debug(m => m("Process method start "));
            Validate(payments);
            return CallAPI(payments);
        }

        private Payments CallAPI(Payments pymnts)
        {
            log.Debug(m => m("Call API Start "));
            Payments res = null;
            // This stays null unless query data is present, and it is used after the if/else
            // either way.
            ApiResponse<PaymentsResponse> result = null;
            string requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(pymnts));
            try
            {
                // Query data is optional: when it is absent, no HTTP request is made at all.
                if (pymnts.GetQueryParamData() != null)
                {
                    // Here the header map comes before the query values, unlike the single-payment
                    // calls. Arguments are positional, so this order must match RetrievePayments'
                    // parameter list, including the three paging values at the end.
                    result = APIFactory.GetPaymentApi(pymnts).RetrievePayments(pymnts.GetInvocationContext().GetChannel(),
                        pymnts.GetInvocationContext().GetClientKey(),
                        EnumUtil.ToValue(pymnts.GetInvocationContext().GetProduct()),
                        TimeUtil.GetTimeStamp(),
                        pymnts.GetInvocationContext().GetIdempotentRequestKey(),
                        pymnts.GetInvocationContext().GetRequestor(),
                        EnumUtil.ToValue(pymnts.GetInvocationContext().GetRequestorType()),
                        RequestWrapper.WrapXOPAYHeaders(pymnts.GetInvocationContext().GetAttributes()),
                        pymnts.GetQueryParamData().GetIdCustomer(),
                        pymnts.GetQueryParamData().GetIdFundingAccount(),
                        pymnts.GetQueryParamData().GetIdCustomerAccount(),
                        pymnts.GetQueryParamData().GetConfirmationNumber(),
                        GetStatusList(pymnts.GetQueryParamData().GetPaymentStatus()),
                        GetSchldTypeList(pymnts.GetQueryParamData().GetPaymentScheduleType()),
                        pymnts.GetQueryParamData().GetFromDate(),
                        pymnts.GetQueryParamData().GetToDate(),
                        pymnts.GetQueryParamData().GetPageSize(),
                        pymnts.GetQueryParamData().GetQueryId(),
                        pymnts.GetQueryParamData().GetFromIndex(),
                        pymnts.GetQueryParamData().GetToIndex());
                }
                else
                {
                    // The log line below then records a null response, and WrapPaymentsResponse
                    // receives null for the result.
                    log.Info(m => m("no data passed in QueryData so returning null"));
                }
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(result))));
                // Runs on both branches, so the wrapper's handling of a null result decides what
                // callers get when no query data was given.
                res = ResponseWrapper.WrapPaymentsResponse(pymnts, result);
            }
            catch (ApiException ex)
            {
                log.Error(ex.Message, ex);
                // An HTTP error from the client is translated with the masked request attached.
                throw LandefenApiException.ConstructFromHttpResponse(ex, requestString);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // Other failures become a status 500 LandefenApiException that keeps the original
                // as the inner exception.
                throw new LandefenApiException(ex.Message, requestString, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return res;
        }

        /// <summary>
        /// Maps each status to its wire value through EnumUtil.ToValue. A null or empty set yields
        /// null rather than an empty list, so the filter is left out. For example, a set of two
        /// statuses gives a two-item list.
        /// </summary>
        private List<string> GetStatusList(HashSet<PaymentStatus> statusEnums)
        {
            List<string> statusStrings = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                statusStrings = new List<string>();
                // The list follows HashSet enumeration order, which is not guaranteed to match
                // insertion order.
                foreach (PaymentStatus status in statusEnums)
                {
                    statusStrings.Add(EnumUtil.ToValue(status));
                }
            }
            return statusStrings;
        }

        /// <summary>
        /// Same conversion as GetStatusList, for schedule types: a null or empty set gives null,
        /// and otherwise one string per element.
        /// </summary>
        private List<string> GetSchldTypeList(HashSet<PaymentScheduleType> schldTypeEnums)
        {
            List<string> schldTypeStrings = null;
            if (schldTypeEnums != null && schldTypeEnums.Count > 0)
            {
                schldTypeStrings = new List<string>();
                foreach (PaymentScheduleType schldType in schldTypeEnums)
                {
                    schldTypeStrings.Add(EnumUtil.ToValue(schldType));
                }
            }
            return schldTypeStrings;
        }

        private void Validate(Payments payments)
        {
            log.Debug(m => m("Validate Start "));
            var requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payments));
            var exception = new LandefenApiException("Client Side Validation Failure.", requestString);
            // With no query data there is no else branch, so no field errors are added and only
            // the invocation context is checked.
            if (payments.GetQueryParamData() != null)
            {

                // Every filter is checked with false as the flag, where the single-payment
                // handlers pass true for their path ids; field names here are lowercase query
                // names.
                ValidationUtil.ValidateId(payments.GetQueryParamData().GetIdCustomer(), "id_customer", AppErrorCodes.ID_CUSTOMER_INVALID, false, exception);
                ValidationUtil.ValidateId(payments.GetQueryParamData().GetIdCustomerAccount(), "id_customer_account", AppErrorCodes.ID_CUSTOMER_ACCOUNT_INVALID, false, exception);
                ValidationUtil.ValidateId(payments.GetQueryParamData().GetIdFundingAccount(), "id_funding_account", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID, false, exception);
                ValidationUtil.ValidateConfirmationNumber(payments.GetQueryParamData().GetConfirmationNumber(), "confirmation_number", AppErrorCodes.PAYMENT_CONFIRMATION_NUMBER_INVALID, false, exception);
                ValidationUtil.ValidateDateFormat(payments.GetQueryParamData().GetFromDate(), "from_date", AppErrorCodes.PAYMENT_FROM_DATE_INVALID, false, exception);
                ValidationUtil.ValidateDateFormat(payments.GetQueryParamData().GetToDate(), "to_date", AppErrorCodes.PAYMENT_TO_DATE_INVALID, false, exception);
                ValidationUtil.ValidatePageSize(payments.GetQueryParamData().GetPageSize(), "page_size", AppErrorCodes.PAGE_SIZE_INVALID, false, exception);
                ValidationUtil.ValidateFromIndex(payments.GetQueryParamData().GetFromIndex(), "from_index", AppErrorCodes.FROM_INDEX_INVALID, false, exception);
                ValidationUtil.ValidateToIndex(payments.GetQueryParamData().GetToIndex(), "to_index", AppErrorCodes.TO_INDEX_INVALID, false, exception);
                ValidationUtil.ValidateQueryId(payments.GetQueryParamData().GetQueryId(), "query_id", AppErrorCodes.QUERY_ID_INVALID, false, exception);
            }
            // The context is always validated, whether or not filters were supplied.
            ValidationUtil.ValidateInvocationContext(payments.GetInvocationContext(), exception);

            // Any error from the filter or context checks causes a single throw that lists them
            // all.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }


    }
}
