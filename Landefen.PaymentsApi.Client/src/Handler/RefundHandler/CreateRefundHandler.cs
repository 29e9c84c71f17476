/*
 * Creates a refund against an existing payment of a customer. Validation runs first, and the
 * refund API is called only if it passes: errors for both path ids, the refund fields and the
 * invocation context are collected into one LandefenApiException, which is thrown if any were
 * recorded. The call then builds a CreateRefundRequest, sends it with the context's headers, and
 * wraps the response into a Refund. Any failure is turned into a LandefenApiException that holds
 * the masked request.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.RefundModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;
using Landefen.PaymentsApi.Client.Handler;

namespace Landefen.PaymentsApi.Client.Handler.RefundHandler
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly.
    /// </summary>
    class CreateRefundHandler
    {
        private static readonly ILog log = LogManager.GetLogger<CreateRefundHandler>();

        public Refund Process(Refund refund)
        {
            log.Debug(m => m("Process method start "));
            Validate(refund);
            return CallAPI(refund);
        }

        private Refund CallAPI(Refund refund)
        {
            log.Debug(m => m("Call API Start "));
            Refund refundResponseModel = null;
            // Masked before the try block, so both catch branches attach the same request text.
            string requestJson = CommonUtil.MaskData(JsonConvert.SerializeObject(refund));
            // The payment id is passed before the customer id, because the arguments are
            // positional and must follow the CreateRefund signature. Validate has already required
            // the path data, so GetPathParamData is not null here.
            try
            {
                //Create Refund
                ApiResponse<RefundResponse> response = APIFactory.GetRefundApi(refund)
                 .CreateRefund(refund.GetInvocationContext().GetChannel(),
                    refund.GetInvocationContext().GetClientKey(),
                    refund.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    refund.GetInvocationContext().GetIdempotentRequestKey(),
                    refund.GetInvocationContext().GetRequestor(),
                    refund.GetInvocationContext().GetRequestorType().ToValue(),
                     refund.GetPathParamData().GetIdPayment(),
                     refund.GetPathParamData().GetIdCustomer(),
                     GetBody(refund),
                     Util.RequestWrapper.WrapXOPAYHeaders(refund.GetInvocationContext().GetAttributes())
                    );

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(response))));

                refundResponseModel = ResponseWrapper.WrapRefundResponse(refund, response);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // Must stay above the general Exception clause, because C# rejects a derived-type
                // catch placed after its base type.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestJson);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Other failures, including null references while reading the model, are reported
                // with status 500.
                throw new LandefenApiException(e.Message, requestJson, (int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));
            return refundResponseModel;
        }

        private CreateRefundRequest GetBody(Refund refund)
        {
            // A null refund type is sent as null instead of calling ToValue on it.
            string refundType = refund.GetRefundType() != null ? refund.GetRefundType().ToValue() : null;

            // The body carries only reference, type, amount, comments and custom fields; the two
            // ids are passed as separate call arguments.
            return new CreateRefundRequest(refund.GetRefundReference(), 
                                            refundType,
                                            refund.GetRefundAmount(),
                                            refund.GetComments(),
                                            refund.GetCustomFields());
        }

        private void Validate(Refund refund)
        {
            log.Debug(m => m("Validate Start "));
            string input = CommonUtil.MaskData(JsonConvert.SerializeObject(refund));
            // Accumulates errors from every check below and is thrown only if at least one was
            // recorded.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", input);
            
            //Path Param Data validation
            if (refund.GetPathParamData() != null)
            {
                Util.ValidationUtil.ValidateId(refund.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                Util.ValidationUtil.ValidateId(refund.GetPathParamData().GetIdPayment(), "ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID, true, exception);
            }
            else
            {
                // Without path data, both id errors are recorded, so the caller learns about both
                // missing ids.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID);
            }

            //Refund validation
            ValidateRefund(refund, exception);

            //Invocation ContextValidation
            Util.ValidationUtil.ValidateInvocationContext(refund.GetInvocationContext(), exception);

            //Throw exception when there is any validation
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

        private void ValidateRefund(Refund refund, LandefenApiException exception)
        {
            // The refund amount is reported under the field name amount. Refund type is the one
            // field here checked with ValidateMandatoryField.
            Util.ValidationUtil.ValidateAmount(refund.GetRefundAmount(), "amount", AppErrorCodes.AMOUNT_INVALID, false, exception);
            Util.ValidationUtil.ValidateComments(refund.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            Util.ValidationUtil.ValidateRefundReference(refund.GetRefundReference(), "refund_reference", AppErrorCodes.REFUND_REFERENCE_INVALID, false, exception);
            Util.ValidationUtil.ValidateCustomFields(refund.GetCustomFields(), "custom_fields.", exception);
            Util.ValidationUtil.ValidateMandatoryField(refund.GetRefundType(), "refund_type", AppErrorCodes.REFUND_TYPE_INVALID, exception);
        }
    }
}
