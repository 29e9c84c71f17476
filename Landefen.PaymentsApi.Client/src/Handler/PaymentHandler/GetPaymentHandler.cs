/*
 * Fetches one payment by customer id and payment id. Process runs Validate, which checks both path
 * ids and the invocation context, adds every failure to one exception and throws only if errors
 * were found. CallAPI then performs the GET, with headers taken from the invocation context, and
 * wraps the result into a Payment through ResponseWrapper. Client errors and unexpected errors are
 * both rethrown as LandefenApiException with the masked request attached.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;

namespace Landefen.PaymentsApi.Client.Handler.PaymentHandler
{
    public class GetPaymentHandler
    {
        /// <summary>
        /// Static and shared across instances; the deferred Debug lambdas skip string building when
        /// debug logging is off.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<GetPaymentHandler>();

        public Payment Process(Payment payment)
        {
            log.Debug(m => m("Process method start "));
            // Order matters: Validate must throw before CallAPI dereferences the path data and the
            // invocation context.
            Validate(payment);
            return CallAPI(payment);
        }

        private Payment CallAPI(Payment payment)
        {
            log.Debug(m => m("Call API Start "));
            Payment res = null;
            // Masked JSON of the request, built before the try block so either catch can include
            // it.
            string requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            try
            {
                // Unlike update and delete, no body is sent; the header map is the final
                // positional argument.
                var apiResult = APIFactory.GetPaymentApi(payment).GetPayment(payment.GetInvocationContext().GetChannel(),
                    payment.GetInvocationContext().GetClientKey(),
                    EnumUtil.ToValue(payment.GetInvocationContext().GetProduct()),
                    TimeUtil.GetTimeStamp(),
                    payment.GetInvocationContext().GetIdempotentRequestKey(),
                    payment.GetInvocationContext().GetRequestor(),
                    EnumUtil.ToValue(payment.GetInvocationContext().GetRequestorType()),
                    payment.GetPathParamData().GetIdPayment(),
                    payment.GetPathParamData().GetIdCustomer(),
                    RequestWrapper.WrapXOPAYHeaders(payment.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResult))));
                res = ResponseWrapper.WrapPaymentResponse(payment, apiResult);
            }
            catch (ApiException ex)
            {
                log.Error(ex.Message, ex);
                // Non-success HTTP responses surface as ApiException and are translated with the
                // request text attached.
                throw LandefenApiException.ConstructFromHttpResponse(ex, requestString);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // Everything else, including failures while wrapping the response, becomes a
                // status 500 LandefenApiException.
                throw new LandefenApiException(ex.Message, requestString, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return res;
        }

        private void Validate(Payment payment)
        {
            log.Debug(m => m("Validate Start "));
            var requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            var exception = new LandefenApiException("Client Side Validation Failure.", requestString);
            if (payment.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(payment.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                ValidationUtil.ValidateId(payment.GetPathParamData().GetIdPayment(), "ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID, true, exception);

            }
            else
            {
                // A missing path-data object counts as both ids being invalid.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID);


            }
            ValidationUtil.ValidateInvocationContext(payment.GetInvocationContext(), exception);


            // Errors from the id checks and the context check are all reported together in one
            // throw.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

    }
}
