/*
 * Deletes a payment setup through the generated payment setup API. Process calls Validate, which
 * gathers path-id, comments and invocation-context errors into one LandefenApiException and throws
 * it if any were found, and then calls CallAPI. CallAPI sends the ids and context as request
 * parameters with a body that holds only the comments, then turns the DeleteResponse into the
 * returned PaymentSetup through ResponseWrapper. Failures from the call are rethrown as
 * LandefenApiException with the masked request JSON attached.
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
    public class DeletePaymentSetupHandler
    {
        private static readonly ILog log = LogManager.GetLogger<DeletePaymentSetupHandler>();

        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Process method start "));
            // CallAPI dereferences GetPathParamData without a check, so Validate must run first to
            // reject a missing value.
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }

        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup result = null;
            var request = JsonConvert.SerializeObject(paymentSetup);
            // The masked JSON of the whole input is attached to any exception thrown below.
            string jsonRequestData = CommonUtil.MaskData(request);

            try
            {

                ApiResponse<DeleteResponse> deletePaymentSetupRes = APIFactory.GetPaymentSetupApi(paymentSetup)
                    .DeletePaymentSetup(paymentSetup.GetInvocationContext().GetChannel(),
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

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(deletePaymentSetupRes))));

                // The wrapper receives both the input setup and the delete response, because the
                // response type is not itself a PaymentSetup.
                result = ResponseWrapper.WrapDeletePaymentSetupResponse(paymentSetup, deletePaymentSetupRes);
            }
            catch (Swagger.ApiException e)
            {
                log.Error(e.Message, e);
                // Server errors are translated together with the masked request. This catch
                // precedes the general one, so these errors are not turned into status 500.
                throw LandefenApiException.ConstructFromHttpResponse(e, jsonRequestData);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other failure is reported as status 500, with the original exception kept as
                // its inner cause.
                throw new LandefenApiException(e.Message, jsonRequestData, (int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));
            return result;
        }

        /// <summary>
        /// Only the comments travel in the body, while the ids are sent as separate arguments.
        /// </summary>
        private DeletePaymentSetupRequest GetBody(PaymentSetup paymentSetup)
        {
            DeletePaymentSetupRequest deletePaymentSetupRequest = new DeletePaymentSetupRequest(paymentSetup.GetComments());
            return deletePaymentSetupRequest;
        }

        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));
            var request = JsonConvert.SerializeObject(paymentSetup);
            string jsonRequestData = CommonUtil.MaskData(request);
            // Errors accumulate on this exception, which is thrown once at the end only if
            // something was added.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", jsonRequestData);
            if (paymentSetup.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", "441", true, exception);
                ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdPaymentSetup(), "ID_PAYMENT_SETUP", "575", true, exception);
            }
            else
            {
                // Missing path data flags both ids at once, which also keeps CallAPI from being
                // reached with null path data.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", "441");
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT_SETUP", "575");
            }
            // Comments are validated here because they form the delete body. They are checked with
            // false, as the body fields in the update handler are.
            ValidationUtil.ValidateComments(paymentSetup.GetComments(), "comments", "5161", false, exception);
            ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), exception);

            if (exception.GetErrors().Count > 0)
                throw exception;
            log.Debug(m => m("Validate End "));
        }

    }
}
