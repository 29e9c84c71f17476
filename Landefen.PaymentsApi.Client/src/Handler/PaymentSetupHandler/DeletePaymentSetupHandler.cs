/*
 * Deletes a payment setup after checking its path ids, comments and invocation context on the
 * client. Process runs Validate and then CallAPI. CallAPI sends the context values as headers,
 * both path ids, and a body holding only the comments. The reply is wrapped back into a
 * PaymentSetup. Service errors and every other exception are both raised as LandefenApiException
 * carrying the masked request JSON.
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
    public class DeletePaymentSetupHandler
    {
        private static readonly ILog log = LogManager.GetLogger<DeletePaymentSetupHandler>();

        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Process method start "));
            // Validate has to run first, because CallAPI reads both path ids without a null check.
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }

        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup paymentSetupResponse = null;                  
            // This is computed once, before the try block, so either catch block can attach it to
            // the exception it throws.
            string requestBodyXOPAYLog = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup)) ;
            try
            {               

                // The payment setup id comes before the customer id here, the reverse of the order
                // Validate checks them in. This argument order has to match the generated API
                // method's parameters.
                ApiResponse<DeleteResponse> apiResponse = APIFactory.GetPaymentSetupApi(paymentSetup).DeletePaymentSetup(
                    paymentSetup.GetInvocationContext().GetChannel(),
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



                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));

                paymentSetupResponse = ResponseWrapper.WrapDeletePaymentSetupResponse(paymentSetup, apiResponse);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);

                // Errors the service returns are rebuilt from their HTTP response. Anything else
                // falls through to the next catch and is reported as status 500.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBodyXOPAYLog);
            }
            catch (System.Exception e)
            {
                log.Error(e.Message, e);

                throw new LandefenApiException(e.Message, requestBodyXOPAYLog,(int)HttpStatusCode.InternalServerError,e);
            }
            log.Debug(m => m("Call API End "));

            return paymentSetupResponse;
        }

        /// <summary>
        /// The comments are the only body content. They may be absent, since Validate checks them
        /// with the flag set to false.
        /// </summary>
        private DeletePaymentSetupRequest GetBody(PaymentSetup paymentSetup)
        {
            return new DeletePaymentSetupRequest(paymentSetup.GetComments());
        }

        /// <summary>
        /// Errors build up on one exception, which is thrown only when the list is not empty, so
        /// the caller sees every problem at once.
        /// </summary>
        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));

            string reqBodylog = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));

            LandefenApiException apiException = new LandefenApiException("Client Side Validation Failure.", reqBodylog);

            // Without path data, neither id can be read, so both are reported as invalid.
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
            
            // The comments are validated with the flag set to false, whereas both path ids above
            // use true.
            ValidationUtil.ValidateComments(paymentSetup.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, apiException);
            ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), apiException);

            if (apiException.GetErrors().Count > 0)
                throw apiException;
            log.Debug(m => m("Validate End "));


        }
    }
}
