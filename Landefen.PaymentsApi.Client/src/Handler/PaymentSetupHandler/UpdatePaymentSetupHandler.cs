/*
 * Updates an existing payment setup through the generated payment setup API. Process runs Validate
 * first and reaches CallAPI only when no client-side errors were collected. Validate and its
 * helpers share one LandefenApiException; each check adds its field errors to it, so every failure
 * is reported in a single throw. CallAPI sends the path ids, the invocation context values and a
 * reduced body built by GetBody, then hands the raw response to ResponseWrapper. Any failure is
 * rethrown as a LandefenApiException that carries the masked request JSON.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Landefen.PaymentsApi.Client.Swagger.Api;
using Landefen.PaymentsApi.Client.Enums;

namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    internal class UpdatePaymentSetupHandler
    {
        /// <summary>
        /// Logging calls pass a callback to Common.Logging, so each message string is built only
        /// when that level is enabled.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<UpdatePaymentSetupHandler>();

        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Process method start "));
            // Order matters here: CallAPI reads GetPathParamData without a null check and relies
            // on Validate having already rejected missing path data.
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }
        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup result = null;
            // Serialized before the try so that either catch block can attach the masked request
            // to the exception it throws.
            string jsonRequestData = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            try
            {

                // The payment setup id comes before the customer id in this argument list, and
                // GetBody is evaluated here as the request body.
                ApiResponse<PaymentSetupResponse> updatePaymentSetupRes = APIFactory.GetPaymentSetupApi(paymentSetup)
                    .UpdatePaymentSetup(paymentSetup.GetInvocationContext().GetChannel(),
                        paymentSetup.GetInvocationContext().GetClientKey(),
                        paymentSetup.GetInvocationContext().GetProduct().ToValue(),
                        TimeUtil.GetTimeStamp(),
                        paymentSetup.GetInvocationContext().GetIdempotentRequestKey(),
                        paymentSetup.GetInvocationContext().GetRequestor(),
                        paymentSetup.GetInvocationContext().GetRequestorType().ToValue(),
                        paymentSetup.GetPathParamData().GetIdPaymentSetup(),
                        paymentSetup.GetPathParamData().GetIdCustomer(),
                        GetBody(paymentSetup),
                        RequestWrapper.WrapXOPAYHeaders(paymentSetup.GetInvocationContext().GetAttributes()));

                // The response is serialized inside the callback, so the cost of serializing and
                // masking is paid only when Info logging is on.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(updatePaymentSetupRes))));

                result = ResponseWrapper.WrapPaymentSetupResponse(paymentSetup, updatePaymentSetupRes);
            }
            catch (Swagger.ApiException e)
            {
                log.Error(e.Message, e);
                // Failures from the generated client keep the server's HTTP details through
                // ConstructFromHttpResponse. This catch sits above the general one, so these
                // errors are never reported as status 500.
                throw LandefenApiException.ConstructFromHttpResponse(e, jsonRequestData);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other error, including one raised while wrapping the response, becomes
                // status 500 and keeps the original exception as its inner cause.
                throw new LandefenApiException(e.Message, jsonRequestData, (int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));
            return result;
        }

        /// <summary>
        /// The body holds only a minimal view: the funding account id, the schedule's payment limit
        /// amount and the comments. Every other field of those objects is dropped, and a missing
        /// funding account or schedule leaves null in the request.
        /// </summary>
        private UpdatePaymentSetupRequest GetBody(PaymentSetup paymentSetup)
        {
            FundingAccountMinimalRequest fundingAccount = null;
            PaymentScheduleMinimalRequest paymentSchedule = null;

            if (paymentSetup.GetFundingAccount() != null)
            {
                fundingAccount = new FundingAccountMinimalRequest(paymentSetup.GetFundingAccount().GetId());
            }
            if (paymentSetup.GetPaymentSchedule() != null)
            {
                paymentSchedule = new PaymentScheduleMinimalRequest(paymentSetup.GetPaymentSchedule().GetPaymentLimitAmount());

            }
            return new UpdatePaymentSetupRequest(fundingAccount, paymentSchedule, paymentSetup.GetComments());
        }

        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));
            string jsonRequestData = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            // One exception collects every field error. It is thrown only if at least one error
            // was added, so a valid request never sees it.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", jsonRequestData);
            if (paymentSetup.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdPaymentSetup(), "ID_PAYMENT_SETUP", AppErrorCodes.ID_PAYMENT_SETUP_INVALID, true, exception);
            }
            else
            {
                // With no path data, both ids are recorded as invalid directly rather than checked
                // one by one.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT_SETUP", AppErrorCodes.ID_PAYMENT_SETUP_INVALID);
            }

            // The body checks run whatever the path result was, so one throw can list path, body
            // and context errors together.
            ValidatePaymentSetUp(paymentSetup, exception);
            ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), exception);

            if (exception.GetErrors().Count > 0)
                throw exception;

            log.Debug(m => m("Validate End "));
        }
        private void ValidatePaymentSetUp(PaymentSetup paymentSetup, LandefenApiException exception)
        {
            if (paymentSetup.GetFundingAccount() != null)
            {
                // This is called with false, while the path ids above are checked with true.
                ValidationUtil.ValidateId(paymentSetup.GetFundingAccount().GetId(), "funding_account.id", AppErrorCodes.FUNDING_ACCOUNT_ID_INVALID, false, exception);
            }
            ValidationUtil.ValidateComments(paymentSetup.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);

            ValidatePaymentSchedule(paymentSetup.GetPaymentSchedule(), exception);

        }
        /// <summary>
        /// A null schedule adds no error. Only the limit amount is checked, under the field name
        /// payment_schedule.payment_limit_amount.
        /// </summary>
        private void ValidatePaymentSchedule(Model.PaymentSetupModels.PaymentSchedule paymentSchld, LandefenApiException exception)
        {
            if (paymentSchld != null)
            {
                string baseName = "payment_schedule.";
                ValidationUtil.ValidateAmount(paymentSchld.GetPaymentLimitAmount(), baseName + "payment_limit_amount", AppErrorCodes.PAYMENT_LIMIT_AMOUNT_INVALID, false, exception);
            }
        }
    }
}
