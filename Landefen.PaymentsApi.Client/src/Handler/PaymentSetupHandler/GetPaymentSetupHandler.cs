/*
 * Fetches one payment setup, identified by a customer id and a payment setup id in the path.
 * Process validates those ids and the invocation context, then CallAPI sends a GET with no body.
 * The reply is mapped into a PaymentSetup through ResponseWrapper. Every error is raised as a
 * LandefenApiException that carries the masked request JSON.
 */
using System.Net;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    public class GetPaymentSetupHandler
    {
        private static readonly ILog log = LogManager.GetLogger<GetPaymentSetupHandler>();

        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Process method start "));
            // CallAPI reads the path data without a null check, so it depends on Validate having
            // already rejected a request that lacks it.
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }

        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup paymentSetupResponse = null;
            // The request is masked before the try block so that both catch blocks can include it.
            string requestBodyXOPAYLog = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            try
            {
                // A fetch sends no request body, so the arguments go straight from the path ids to
                // the extra headers. As in the delete call, the setup id is passed before the
                // customer id.
                ApiResponse<PaymentSetupResponse> apiResponse = APIFactory.GetPaymentSetupApi(paymentSetup).GetPaymentSetup(
                    paymentSetup.GetInvocationContext().GetChannel(),
                    paymentSetup.GetInvocationContext().GetClientKey(),
                    paymentSetup.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    paymentSetup.GetInvocationContext().GetIdempotentRequestKey(),
                    paymentSetup.GetInvocationContext().GetRequestor(),
                    paymentSetup.GetInvocationContext().GetRequestorType().ToValue(),
                    paymentSetup.GetPathParamData().GetIdPaymentSetup(),
                    paymentSetup.GetPathParamData().GetIdCustomer(),
                    RequestWrapper.WrapXOPAYHeaders(paymentSetup.GetInvocationContext().GetAttributes()));



                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));

                paymentSetupResponse = ResponseWrapper.WrapPaymentSetupResponse(paymentSetup, apiResponse);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);

                // Errors the service reports keep the detail from their HTTP response.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBodyXOPAYLog);
            }
            catch (System.Exception e)
            {
                log.Error(e.Message, e);

                // Non-service failures are wrapped as status 500 so callers only ever handle
                // LandefenApiException.
                throw new LandefenApiException(e.Message, requestBodyXOPAYLog,(int)HttpStatusCode.InternalServerError,e);
            }
            log.Debug(m => m("Call API End "));

            return paymentSetupResponse;
        }

        /// <summary>
        /// Errors from every check are collected on one exception, and it is thrown only if the
        /// list is not empty.
        /// </summary>
        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));

            string reqBodylog = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));

            LandefenApiException apiException = new LandefenApiException("Client Side Validation Failure.", reqBodylog);

            // Both ids are validated with the flag set to true. Missing path data is recorded as
            // both ids being invalid.
            if (paymentSetup.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, apiException);
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdPaymentSetup(), "ID_PAYMENT_SETUP", AppErrorCodes.ID_PAYMENT_SETUP_INVALID, true, apiException);                
            }
            else
            {
                apiException.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                apiException.AddFieldErrorAndResponseCodes("ID_PAYMENT_SETUP", AppErrorCodes.ID_PAYMENT_SETUP_INVALID);
            }

            ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), apiException);

            // When nothing was recorded, the method returns normally and the prepared exception is
            // discarded.
            if (apiException.GetErrors().Count > 0)
                throw apiException;
            log.Debug(m => m("Validate End "));
        }
    }
}
