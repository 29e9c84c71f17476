/*
 * Reads one payment setup by customer id and setup id through the generated payment setup API.
 * Process runs Validate, which collects path-id and invocation-context errors into a single
 * LandefenApiException and throws it if any were found. It then runs CallAPI, which sends the
 * request without a body and turns the PaymentSetupResponse into a PaymentSetup via
 * ResponseWrapper. Failures from the call are rethrown as LandefenApiException with the masked
 * request JSON attached.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Common.Logging;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Landefen.PaymentsApi.Client.Swagger.Api;
using Landefen.PaymentsApi.Client.XopayCommon;

namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    public class GetPaymentSetupHandler
    {
        private static readonly ILog log = LogManager.GetLogger<GetPaymentSetupHandler>();

        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
           
            log.Debug(m => m("Process method start "));
            // Validate must come first: it is what keeps CallAPI from dereferencing null path
            // data.
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }
        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup result = null;
            var request = JsonConvert.SerializeObject(paymentSetup);
            // Prepared before the try so that both catch blocks can attach it to the exception
            // they throw.
            string jsonRequestData = CommonUtil.MaskData(request);
            try
            {

                // There is no body argument here, unlike the update and delete calls. The custom
                // headers built from the context attributes come last.
                ApiResponse<PaymentSetupResponse> getPaymentSetupRes = APIFactory.GetPaymentSetupApi(paymentSetup)
                    .GetPaymentSetup(paymentSetup.GetInvocationContext().GetChannel(),
                        paymentSetup.GetInvocationContext().GetClientKey(),
                        paymentSetup.GetInvocationContext().GetProduct().ToValue(),
                        TimeUtil.GetTimeStamp(),
                        paymentSetup.GetInvocationContext().GetIdempotentRequestKey(),
                        paymentSetup.GetInvocationContext().GetRequestor(),
                        paymentSetup.GetInvocationContext().GetRequestorType().ToValue(),
                        paymentSetup.GetPathParamData().GetIdPaymentSetup(),
                        paymentSetup.GetPathParamData().GetIdCustomer(),
                        RequestWrapper.WrapXOPAYHeaders(paymentSetup.GetInvocationContext().GetAttributes()));

                // The response is serialized and masked only when Info logging is enabled, because
                // the work runs inside the callback.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(getPaymentSetupRes))));

                result = ResponseWrapper.WrapPaymentSetupResponse(paymentSetup, getPaymentSetupRes);
            }
            catch (Swagger.ApiException e)
            {
                log.Error(e.Message, e);
                // Errors from the generated client keep their HTTP details. Everything else falls
                // to the next catch and becomes status 500.
                throw LandefenApiException.ConstructFromHttpResponse(e, jsonRequestData);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                throw new LandefenApiException(e.Message, jsonRequestData, (int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));
            return result;
        }

        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));
            var request = JsonConvert.SerializeObject(paymentSetup);
            string jsonRequestData = CommonUtil.MaskData(request);
            // All checks add to this one exception, so the caller sees every invalid field in a
            // single throw.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", jsonRequestData);
            if (paymentSetup.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", "441", true, exception);
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdPaymentSetup(), "ID_PAYMENT_SETUP", "575", true, exception);
            }
            else
            {
                // Absent path data marks both ids invalid without checking them individually.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", "441");
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT_SETUP", "575");
            }
            ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), exception);
            if (exception.GetErrors().Count > 0)
                throw exception;
            log.Debug(m => m("Validate End "));
        }
    }
}
