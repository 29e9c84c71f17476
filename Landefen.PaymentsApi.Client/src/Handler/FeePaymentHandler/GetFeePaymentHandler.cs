/*
 * Retrieves one fee payment identified by a customer id and a fee id. Process validates both ids
 * and the invocation context, collecting every error into one exception before any request is
 * made. CallAPI then calls the fee payment API with both ids and wraps the reply into a FeePayment
 * through ResponseWrapper. Failures during the call are rethrown as LandefenApiException carrying
 * the masked request JSON.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.FeePaymentModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;

namespace Landefen.PaymentsApi.Client.Handler.FeePaymentHandler
{
    internal class GetFeePaymentHandler
    {
        private static readonly ILog log = LogManager.GetLogger<GetFeePaymentHandler>();

        public FeePayment Process(FeePayment feePayment)
        {
            log.Debug(m => m("Process method start "));

            Validate(feePayment);
            return CallAPI(feePayment);
        }

        private FeePayment CallAPI(FeePayment feePayment)
        {
            log.Debug(m => m("Call API Start "));

            FeePayment feePaymentResponse = null;

            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(feePayment));

            try {

                // Here the fee id is passed before the customer id, the reverse of the order
                // Validate checks them. The order must match the GetFeePayment parameter list.
                ApiResponse<FeePaymentResponse> feePaymentResp = APIFactory.GetFeePaymentApi(feePayment).GetFeePayment(
                        feePayment.GetInvocationContext().GetChannel(), feePayment.GetInvocationContext().GetClientKey(),
                        EnumUtil.ToValue(feePayment.GetInvocationContext().GetProduct()), TimeUtil.GetTimeStamp(),
                        feePayment.GetInvocationContext().GetIdempotentRequestKey(), feePayment.GetInvocationContext().GetRequestor(),
                        EnumUtil.ToValue(feePayment.GetInvocationContext().GetRequestorType()),
                        feePayment.GetPathParamData().GetIdFee(), feePayment.GetPathParamData().GetIdCustomer(), RequestWrapper.WrapXOPAYHeaders(feePayment.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(feePaymentResp))));

                // The original FeePayment is passed along with the raw response when building the
                // returned object.
                feePaymentResponse = ResponseWrapper.WrapFeePaymentResponse(feePayment, feePaymentResp);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // Errors from the API layer are translated by ConstructFromHttpResponse together
                // with the masked request.
                throw LandefenApiException.ConstructFromHttpResponse(e, rqString);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other exception is wrapped with status 500 and kept as the inner exception.
                throw new LandefenApiException(e.Message, rqString, (int)HttpStatusCode.InternalServerError, e);
            }

            log.Debug(m => m("Call API End "));

            return feePaymentResponse;
        }

        private void Validate(FeePayment feePayment)
        {
            log.Debug(m => m("Validate Start "));

            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(feePayment));
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", rqString);

            // Both ids are checked independently, so a request with two bad ids reports both
            // errors at once.
            if (feePayment.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(feePayment.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                ValidationUtil.ValidateId(feePayment.GetPathParamData().GetIdFee(), "ID_FEE", AppErrorCodes.ID_FEE_INVALID, true, exception);
            }
            else
            {
                // Without path data, both ids are recorded as invalid under their upper-case
                // labels.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_FEE", AppErrorCodes.ID_FEE_INVALID);
            }

            ValidationUtil.ValidateInvocationContext(feePayment.GetInvocationContext(), exception);

            // Nothing is thrown unless at least one id or context check added an error.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }

    }
}
