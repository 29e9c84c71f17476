/*
 * Searches payment setups by query filters through the generated payment setup API. Process
 * validates the query fields and the invocation context, collecting all errors in one
 * LandefenApiException, and then calls CallAPI. CallAPI contacts the server only when query data
 * is present. It converts the status and schedule-type sets into lists of wire values, passes the
 * date and paging fields through unchanged, and hands the response to ResponseWrapper. Any failure
 * is rethrown as LandefenApiException with the masked request JSON.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Common.Logging;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Landefen.PaymentsApi.Client.Swagger.Api;
using Landefen.PaymentsApi.Client.XopayCommon;

namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    internal class RetrievePaymentSetupsHandler
    {
        private static readonly ILog log = LogManager.GetLogger<RetrievePaymentSetupsHandler>();

        public PaymentSetups Process(PaymentSetups paymentSetups)
        {
            log.Debug(m => m("Process method start "));
            // Validate throws before any request is built when a filter is malformed.
            Validate(paymentSetups);
            return CallAPI(paymentSetups);
        }
        private PaymentSetups CallAPI(PaymentSetups pymntSetups)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetups result = null;
            // This stays null when no query data was given, and it is then still logged and passed
            // to the wrapper.
            ApiResponse<PaymentSetupsResponse> paymentSetupsRes = null;

            var request = JsonConvert.SerializeObject(pymntSetups);
            string jsonRequestData = CommonUtil.MaskData(request);
            try
            {
                // Without query data, no request is sent at all. Validate skips the query checks
                // in that case, so this branch is reached without a validation error.
                if (pymntSetups.GetQueryParamData() != null)
                {
                    // The custom headers come before the query filters in this argument list,
                    // unlike the single-setup calls where they come last. The status and
                    // schedule-type sets are converted to string lists first.
                    paymentSetupsRes = APIFactory.GetPaymentSetupApi(pymntSetups)
                        .RetrievePaymentSetups(pymntSetups.GetInvocationContext().GetChannel(),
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
                    GetSattusList(pymntSetups.GetQueryParamData().GetPaymentSetupStatus()),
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
                    // What the caller gets back in this case depends on how
                    // WrapPaymentSetupsResponse handles a null response.
                    log.Info(m => m("no data passed in QueryData so returning null"));
                }

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetupsRes))));

                result = ResponseWrapper.WrapPaymentSetupsResponse(pymntSetups, paymentSetupsRes);
            }
            catch (Swagger.ApiException e)
            {
                log.Error(e.Message, e);
                // Client errors keep the server's HTTP details. This catch precedes the general
                // one below.
                throw LandefenApiException.ConstructFromHttpResponse(e, jsonRequestData);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other failure is reported as status 500, with the cause kept as its inner
                // exception.
                throw new LandefenApiException(e.Message, jsonRequestData, (int)HttpStatusCode.InternalServerError, e);

            }
            log.Debug(m => m("Call API End "));
            return result;
        }
        /// <summary>
        /// Turns each status into its wire string via ToValue. A null or empty set gives null
        /// rather than an empty list, so the API receives null. For example, a set of two statuses
        /// yields a two-element list in the set's enumeration order.
        /// </summary>
        private List<string> GetSattusList(HashSet<PaymentSetupStatus> statusEnums)
        {
            List<string> statusArr = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                statusArr = new List<string>();
                foreach (var element in statusEnums)
                {
                    statusArr.Add(element.ToValue());
                }
            }
            return statusArr;
        }
        /// <summary>
        /// This applies the same rule to schedule types: a null or empty set gives null, and
        /// otherwise each value is converted with ToValue.
        /// </summary>
        private List<string> GetSchldTypeList(HashSet<PaymentSetupScheduleType> schldTypeEnums)
        {
            List<string> statusArr = null;
            if (schldTypeEnums != null && schldTypeEnums.Count > 0)
            {
                statusArr = new List<string>();
                foreach (var element in schldTypeEnums)
                {
                    statusArr.Add(element.ToValue());
                }
            }
            return statusArr;

        }

        private void Validate(PaymentSetups paymentSetups)
        {

            log.Debug(m => m("Validate Start "));
            var request = JsonConvert.SerializeObject(paymentSetups);
            string jsonRequestData = CommonUtil.MaskData(request);
            // Every check below adds to this one exception, which is thrown at the end only if it
            // holds errors.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", jsonRequestData);
            // Each query field is checked with false and its own code. When query data is absent,
            // none of them are checked and only the invocation context can fail.
            if (paymentSetups.GetQueryParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdCustomer(), "id_customer", "441", false, exception);
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdCustomerAccount(), "id_customer_account", "581", false, exception);
                ValidationUtil.ValidateId(paymentSetups.GetQueryParamData().GetIdFundingAccount(), "id_funding_account", "582", false, exception);
                ValidationUtil.ValidateConfirmationNumber(paymentSetups.GetQueryParamData().GetConfirmationNumber(), "confirmation_number", "583", false, exception);
                ValidationUtil.ValidateDateFormat(paymentSetups.GetQueryParamData().GetFromDate(), "from_date", "584", false, exception);
                ValidationUtil.ValidateDateFormat(paymentSetups.GetQueryParamData().GetToDate(), "to_date", "585", false, exception);
                // Each paging and date field is validated on its own. No check here compares
                // from_index with to_index or from_date with to_date.
                ValidationUtil.ValidatePageSize(paymentSetups.GetQueryParamData().GetPageSize(), "page_size", "770", false, exception);
                ValidationUtil.ValidateFromIndex(paymentSetups.GetQueryParamData().GetFromIndex(), "from_index", "1013", false, exception);
                ValidationUtil.ValidateToIndex(paymentSetups.GetQueryParamData().GetToIndex(), "to_index", "1014", false, exception);
                ValidationUtil.ValidateQueryId(paymentSetups.GetQueryParamData().GetQueryId(), "query_id", "769", false, exception);
            }

            ValidationUtil.ValidateInvocationContext(paymentSetups.GetInvocationContext(), exception);

            // This single throw reports every query and context error found above.
            if (exception.GetErrors().Count > 0)
                throw exception;

            log.Debug(m => m("Validate End "));
        }
    }
}
