/*
 * Updates an existing payment identified by customer id and payment id. Process runs Validate,
 * which checks the path ids, the updatable payment fields through ValidatePayment and the
 * invocation context, and throws one exception holding every error. CallAPI then builds an
 * UpdatePaymentRequest with GetBody, sends it with headers from the invocation context, and wraps
 * the response into a Payment. Any failure is rethrown as a LandefenApiException with the masked
 * request attached.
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
    public class UpdatePaymentHandler
    {
        private static readonly ILog log = LogManager.GetLogger<UpdatePaymentHandler>();

        public Payment Process(Payment payment)
        {
            log.Debug(m => m("Process method start "));
            Validate(payment);
            // CallAPI relies on Validate having passed: it dereferences the path data and context
            // without null checks.
            return CallAPI(payment);
        }

        private Payment CallAPI(Payment payment)
        {
            log.Debug(m => m("Call API Start "));
            Payment res = null;
            string requestString = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            try
            {
                // Positional arguments must follow UpdatePayment's parameter order: payment id,
                // customer id, body, then the header map.
                var apiResult = APIFactory.GetPaymentApi(payment).UpdatePayment(payment.GetInvocationContext().GetChannel(),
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
                res = ResponseWrapper.WrapPaymentResponse(payment, apiResult);
            }
            catch (ApiException ex)
            {
                log.Error(ex.Message, ex);
                // HTTP error responses are converted through ConstructFromHttpResponse; other
                // exceptions fall to the 500 branch below.
                throw LandefenApiException.ConstructFromHttpResponse(ex, requestString);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                throw new LandefenApiException(ex.Message, requestString, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return res;
        }

        UpdatePaymentRequest GetBody(Payment payment)
        {
            // The nested objects are sent in reduced form: the fee as its amount only and the
            // funding account as its id only. Each stays null when the payment lacks it.
            FeeRequest fee = null;
            UpdatePaymentFundingAccountMinimalRequest fundAcnt = null;
            if (payment.GetFee() != null)
            {
                fee = new FeeRequest(payment.GetFee().GetFeeAmount());
            }
            if (payment.GetFundingAccount() != null)
            {
                fundAcnt = new UpdatePaymentFundingAccountMinimalRequest(payment.GetFundingAccount().GetId());
            }
            // Checked for null first, so EnumUtil.ToValue is never called on a missing amount
            // type, and null is passed through.
            string paymentAmountType = payment.GetPaymentAmountType() == null ? null : EnumUtil.ToValue(payment.GetPaymentAmountType());
            // The constructor takes its values positionally, so this order (comments, custom
            // fields, fee, amount, CVV, payment date, request date, amount type, funding account)
            // must match UpdatePaymentRequest's parameters.
            return new UpdatePaymentRequest(payment.GetComments(), payment.GetCustomFields(),
                fee, payment.GetAmount(),
                payment.GetCardCvvNumber(), payment.GetPaymentDate(),
                payment.GetPaymentRequestDate(), paymentAmountType, fundAcnt);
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
                // Missing path data means neither id can be checked, so both are flagged.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_PAYMENT", AppErrorCodes.ID_PAYMENT_INVALID);

            }

            // Field checks run even when the path ids failed, so one throw reports every problem.
            ValidatePayment(payment, exception);

            ValidationUtil.ValidateInvocationContext(payment.GetInvocationContext(),  exception);

            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }


        /// <summary>
        /// Public, and it throws nothing itself: it only adds errors to the exception passed in,
        /// and the caller decides whether to throw. Every field is checked with the false flag.
        /// </summary>
        public void ValidatePayment(Payment payment, LandefenApiException exception)
        {
            ValidationUtil.ValidateAmount(payment.GetAmount(), "amount", AppErrorCodes.AMOUNT_INVALID, false, exception);
            ValidationUtil.ValidateCardCvvNumber(payment.GetCardCvvNumber(), "card_cvv_number", AppErrorCodes.PAYMENT_CARD_CVV_NUMBER_INVALID, false, exception);
            ValidationUtil.ValidateDateFormat(payment.GetPaymentDate(), "payment_date", AppErrorCodes.PAYMENT_DATE_INVALID, false, exception);
            ValidationUtil.ValidateDateFormat(payment.GetPaymentRequestDate(), "payment_request_date", AppErrorCodes.PAYMENT_REQUEST_DATE_INVALID, false, exception);
            // Nested fee and funding-account checks run only when those objects exist; a missing
            // fee or funding account adds no error.
            if (payment.GetFee() != null)
            {
                ValidationUtil.ValidateAmount(payment.GetFee().GetFeeAmount(), "fee.fee_amount", AppErrorCodes.FEE_AMOUNT_INVALID, false, exception);
            }
            if (payment.GetFundingAccount() != null)
            {
                ValidationUtil.ValidateId(payment.GetFundingAccount().GetId(), "funding_account.id", AppErrorCodes.FUNDING_ACCOUNT_ID_INVALID, false, exception);

            }
            ValidationUtil.ValidateComments(payment.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            // Takes a prefix ending in a dot instead of a full field name, unlike the other
            // checks.
            ValidationUtil.ValidateCustomFields(payment.GetCustomFields(), "custom_fields.", exception);

        }


    }
}
