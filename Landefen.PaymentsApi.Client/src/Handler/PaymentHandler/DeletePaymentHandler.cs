/*
 * Deletes one payment through the payments API. Process validates the payment's path ids and
 * invocation context, then CallAPI sends the delete with headers built from the invocation context
 * and a body that carries only the comments. Validation gathers every problem into one
 * LandefenApiException before throwing it. Any failure during the call is rethrown as a
 * LandefenApiException that carries the masked request JSON.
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
    public class DeletePaymentHandler
    {
        /// <summary>
        /// One logger is shared by all instances; the lambda form of Debug builds the message only
        /// when debug logging is enabled.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<DeletePaymentHandler>();

        public Payment Process(Payment payment)
        {
            log.Debug(m => m("Process method start "));
            // Validation runs first, so bad ids or a bad context fail with a client-side exception
            // before any request is built or sent.
            Validate(payment);
            return CallAPI(payment);
        }

        private Payment CallAPI(Payment payment)
        {
            log.Debug(m => m("Call API Start "));
            Payment res = null;
            // The payment is serialized and masked once, before the call, so both catch blocks can
            // attach the request text to the exception they throw.
            string requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            try
            {
                // Arguments are positional and must follow DeletePayment's parameter order: the
                // payment id comes before the customer id, and the timestamp is taken at call
                // time.
                var apiResult = APIFactory.GetPaymentApi(payment).DeletePayment(payment.GetInvocationContext().GetChannel(),
                    payment.GetInvocationContext().GetClientKey(),
                    EnumUtil.ToValue(payment.GetInvocationContext().GetProduct()),
                    TimeUtil.GetTimeStamp(),
                    payment.GetInvocationContext().GetIdempotentRequestKey(),
                    payment.GetInvocationContext().GetRequestor(),
                    EnumUtil.ToValue(payment.GetInvocationContext().GetRequestorType()),
                    payment.GetPathParamData().GetIdPayment(),
                    payment.GetPathParamData().GetIdCustomer(),
                    GetBody(payment),
                    RequestWrapper.WrapXOPAYHeaders(payment.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResult))));
                res = ResponseWrapper.WrapDeletePaymentResponse(payment, apiResult);
            }
            catch (ApiException ex)
            {
                // HTTP errors from the generated client are turned into a LandefenApiException by
                // ConstructFromHttpResponse. C# requires this more specific catch to come before
                // the general one below.
                log.Error(ex.Message, ex);
                throw LandefenApiException.ConstructFromHttpResponse(ex, requestString);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // Any other failure is reported with status 500, and the original exception is
                // kept as the inner exception.
                throw new LandefenApiException(ex.Message, requestString, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return res;
        }

        DeletePaymentRequest GetBody(Payment payment)
        {
            // The delete body carries nothing but the payment's comments.
            return new DeletePaymentRequest(payment.GetComments());
        }

        private void Validate(Payment payment)
        {
            log.Debug(m => m("Validate Start "));
            var requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            // A single exception collects every field error, so the caller sees all problems at
            // once; it is thrown only if at least one error was added.
            var exception = new LandefenApiException("Client Side Validation Failure.", requestString);
            if (payment.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(payment.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                ValidationUtil.ValidateId(payment.GetPathParamData().GetIdPayment(), "ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID, true, exception);

            }
            else
            {
                // Without path data neither id can be checked, so both are recorded as invalid
                // instead of being dereferenced.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID);

            }

            ValidationUtil.ValidateInvocationContext(payment.GetInvocationContext(),  exception);


            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

    }
}
