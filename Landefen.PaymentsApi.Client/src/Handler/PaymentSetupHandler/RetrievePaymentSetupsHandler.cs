/*
 * Searches payment setups using optional query filters such as customer, accounts, confirmation
 * number, status, schedule type, date range and paging. Process validates whatever filters are
 * present and then calls CallAPI. CallAPI turns the status and schedule-type sets into string
 * lists and sends the search. When no query data is given, it skips the service call and passes a
 * null response to ResponseWrapper. Failures are raised as LandefenApiException.
 */
using System.Net;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    /// <summary>
    /// With no access modifier, this class is internal and can be used only inside this assembly.
    /// </summary>
    class RetrievePaymentSetupsHandler
    {
        private static readonly ILog log = LogManager.GetLogger<RetrievePaymentSetupsHandler>();

        public PaymentSetups Process(PaymentSetups paymentSetups)
        {
            log.Debug(m => m("Process method start "));
            // Validate does not require query data. A request without it passes validation as long
            // as the invocation context is accepted.
            Validate(paymentSetups);
            return CallAPI(paymentSetups);
        }

        private PaymentSetups CallAPI(PaymentSetups pymntSetups)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetups paymentSetupsResponse = null;
            ApiResponse<PaymentSetupsResponse> paymentSetupsRes = null;
            // The request is masked before the try block so that either catch block can include
            // it.
            string reqBodyXOPAYLog = CommonUtil.MaskData(JsonConvert.SerializeObject(pymntSetups));
            try
            {
                // No query data means no request to the service, so paymentSetupsRes keeps its
                // null value for the log and wrapper calls below.
                if (pymntSetups.GetQueryParamData() != null)
                {
                    // In this search method the extra headers come before the query values. The
                    // two enum sets are converted to string lists first.
                    paymentSetupsRes = APIFactory.GetPaymentSetupApi(pymntSetups).RetrievePaymentSetups(
                         pymntSetups.GetInvocationContext().GetChannel(),
                         pymntSetups.GetInvocationContext().GetClientKey(),
                         pymntSetups.GetInvocationContext().GetProduct().ToValue(),
                         TimeUtil.GetTimeStamp(),
                         pymntSetups.GetInvocationContext().GetIdempotentRequestKey(),
                         pymntSetups.GetInvocationContext().GetRequestor(),
                         pymntSetups.GetInvocationContext().GetRequestorType().ToValue(),
                         RequestWrapper.WrapXOPAYHeaders(pymntSetups.GetInvocationContext().GetAttributes()),
                         pymntSetups.GetQueryParamData().GetIdCustomer(),
                         pymntSetups.GetQueryParamData().GetIdFundingAccount(),
                         pymntSetups.GetQueryParamData().GetIdCustomerAccount(),
                         pymntSetups.GetQueryParamData().GetConfirmationNumber(),
                         GetStatusList(pymntSetups.GetQueryParamData().GetPaymentSetupStatus()),
                         GetSchldTypeList(pymntSetups.GetQueryParamData().GetPaymentSetupScheduleType()),
                         pymntSetups.GetQueryParamData().GetFromDate(),
                         pymntSetups.GetQueryParamData().GetToDate(),
                         pymntSetups.GetQueryParamData().GetPageSize(),
                         pymntSetups.GetQueryParamData().GetQueryId(),
                         pymntSetups.GetQueryParamData().GetFromIndex(),
                         pymntSetups.GetQueryParamData().GetToIndex());

                }
                else
                {
                    log.Info(m => m("no data passed in QueryData so returning null"));
                }
                // When the call was skipped, this logs the serialized null response.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetupsRes))));

                // The wrapper receives the original request and a response that may be null.
                paymentSetupsResponse = ResponseWrapper.WrapPaymentSetupsResponse(pymntSetups, paymentSetupsRes);

            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);

                // Errors the service reports are rebuilt from the HTTP response. Any other
                // exception, including one from the wrapper, becomes status 500 below.
                throw LandefenApiException.ConstructFromHttpResponse(e, reqBodyXOPAYLog);
            }
            catch (System.Exception e)
            {
                log.Error(e.Message, e);

                throw new LandefenApiException(e.Message, reqBodyXOPAYLog, (int)HttpStatusCode.InternalServerError,e);
            }
            log.Debug(m => m("Call API End "));

            return paymentSetupsResponse;

        }

        /// <summary>
        /// A null or empty set returns null, not an empty list. Otherwise each status becomes its
        /// ToValue string. For example, a set of two statuses gives a two-item list in the set's
        /// own iteration order, which HashSet does not fix.
        /// </summary>
        private List<string> GetStatusList(HashSet<PaymentSetupStatus> statusEnums)
        {
            List<string> statuses = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                statuses = new List<string>();
                foreach (PaymentSetupStatus status in statusEnums)
                {
                    statuses.Add(status.ToValue());
                }

            }
            return statuses;
        }

        /// <summary>
        /// This works the same way as GetStatusList: null for a missing or empty set, and otherwise
        /// one ToValue string for each schedule type, in set order.
        /// </summary>
        private List<string> GetSchldTypeList(HashSet<PaymentSetupScheduleType> schldTypeEnums)
        {
            List<string> schldTypes = null;
            if (schldTypeEnums != null && schldTypeEnums.Count > 0)
            {
                schldTypes = new List<string>();
                foreach (PaymentSetupScheduleType schldType in schldTypeEnums)
                {
                    schldTypes.Add(schldType.ToValue());
                }

            }
            return schldTypes;
        }


        /// <summary>
        /// The checks add to one shared exception, and it is thrown only if at least one error was
        /// recorded.
        /// </summary>
        private void Validate(PaymentSetups paymentSetups)
        {
            log.Debug(m => m("Validate Start "));

            string reqBodylog = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetups));

            LandefenApiException apiException = new LandefenApiException("Client Side Validation Failure.", reqBodylog);

            // Every filter is validated with the flag set to false. Missing query data adds no
            // error at all, unlike the missing path data in the single-setup handlers.
            if (paymentSetups.GetQueryParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdCustomer(), "id_customer", AppErrorCodes.ID_CUSTOMER_INVALID, false, apiException);
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdCustomerAccount(), "id_customer_account", AppErrorCodes.ID_CUSTOMER_ACCOUNT_INVALID, false, apiException);
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdFundingAccount(), "id_funding_account", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID, false, apiException);
                ValidationUtil.ValidateConfirmationNumber(paymentSetups.GetQueryParamData().GetConfirmationNumber(), "confirmation_number", AppErrorCodes.PAYMENT_SETUP_CONFIRMATION_NUMBER_INVALID, false, apiException);

                ValidationUtil.ValidateDateFormat(paymentSetups.GetQueryParamData().GetFromDate(), "from_date", AppErrorCodes.PAYMENT_SETUP_FROM_DATE_INVALID, false, apiException);
                ValidationUtil.ValidateDateFormat(paymentSetups.GetQueryParamData().GetToDate(), "to_date", AppErrorCodes.PAYMENT_SETUP_TO_DATE_INVALID, false, apiException);
                // The page size, index range and query id are each checked separately. Nothing
                // here compares from_index with to_index or from_date with to_date.
                ValidationUtil.ValidatePageSize(paymentSetups.GetQueryParamData().GetPageSize(), "page_size", AppErrorCodes.PAGE_SIZE_INVALID, false, apiException);
                ValidationUtil.ValidateFromIndex(paymentSetups.GetQueryParamData().GetFromIndex(), "from_index", AppErrorCodes.FROM_INDEX_INVALID, false, apiException);   
                ValidationUtil.ValidateToIndex(paymentSetups.GetQueryParamData().GetToIndex(), "to_index", AppErrorCodes.TO_INDEX_INVALID, false, apiException);
                ValidationUtil.ValidateQueryId(paymentSetups.GetQueryParamData().GetQueryId(), "query_id", AppErrorCodes.QUERY_ID_INVALID, false, apiException);
            }          
            // The invocation context is checked whether or not any query data is present.
            ValidationUtil.ValidateInvocationContext(paymentSetups.GetInvocationContext(), apiException);

            if (apiException.GetErrors().Count > 0)
                throw apiException;
            log.Debug(m => m("Validate End "));
        }
    }
}
