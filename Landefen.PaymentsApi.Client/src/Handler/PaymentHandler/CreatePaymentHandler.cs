/*
 * Creates a payment by checking a Payment model on the client and then sending it to the payments
 * service's create-payment endpoint. Process calls Validate first, and CallAPI runs only if no
 * error was collected. CallAPI reads the invocation context for headers and the path data for the
 * customer id, builds the request body with GetBody, and maps the reply back into a Payment
 * through ResponseWrapper. Each failure reaches the caller as a LandefenApiException that carries
 * the masked request JSON. The only shared state is the static logger.
 */
using System.Net;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Handler.PaymentHandler
{
    public class CreatePaymentHandler
    {
        /// <summary>
        /// One static logger serves every instance; the lambda overloads build the message text
        /// only when that log level is enabled.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<CreatePaymentHandler>();

        /// <summary>
        /// The order matters: CallAPI reads GetPathParamData() without a null check and relies on
        /// Validate having thrown when it was missing.
        /// </summary>
        public Payment Process(Payment payment)
        {
            log.Debug(m => m("Process method start "));
            Validate(payment);
            return CallAPI(payment);
        }

        private Payment CallAPI(Payment payment)
        {
            log.Debug(m => m("Call API Start "));
            Payment paymentResponse = null;
            
            // The request is serialized and masked before the try block, so both catch blocks can
            // attach the same request text to the exception they throw.
            string requestBodyXOPAYLog = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));
            try
            {             

                // A new timestamp is made for each call, and the product and requestor-type enums
                // are sent as their ToValue strings. The customer id comes from the path data, and
                // the payment fields go in the body.
                ApiResponse<PaymentResponse> apiResponse = APIFactory.GetPaymentApi(payment).CreatePayment(
                    payment.GetInvocationContext().GetChannel(),
                    payment.GetInvocationContext().GetClientKey(),
                    payment.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(), payment.GetInvocationContext().GetIdempotentRequestKey(),
                    payment.GetInvocationContext().GetRequestor(), payment.GetInvocationContext().GetRequestorType().ToValue(),
                    payment.GetPathParamData().GetIdCustomer(), 
                    GetBody(payment),
                    RequestWrapper.WrapXOPAYHeaders(payment.GetInvocationContext().GetAttributes()));


                // The whole ApiResponse is serialized and masked before it is logged, not just its
                // payload.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));

                paymentResponse = ResponseWrapper.WrapPaymentResponse(payment, apiResponse);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);

                // Errors that the service reports are rebuilt from the HTTP response. Any other
                // exception, from the factory, the call or the response wrapping, is caught below
                // and wrapped with status 500.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBodyXOPAYLog);
            }
            catch (System.Exception e)
            {
                log.Error(e.Message, e);
                
                throw new LandefenApiException(e.Message, requestBodyXOPAYLog,(int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));

            return paymentResponse;
        }

        /// <summary>
        /// Each related object is cut down to the one value the service needs: the id, or the fee
        /// amount for the fee. A segment that is null on the payment stays null in the request
        /// rather than being sent as an empty object.
        /// </summary>
        private CreatePaymentRequest GetBody(Payment payment)
        {
            FeeRequest feeRequest = null;
            CustomerMinimalRequest customerMinimalRequest = null;
            CustomerAccountMinimalRequest customerAccountMinimalRequest = null;
            FundingAccountMinimalRequest fundingAccountMinimalRequest = null;          
            
            if (payment.GetFee()!=null)
            {
                feeRequest = new FeeRequest(payment.GetFee().GetFeeAmount());
            }
            if (payment.GetCustomer()!=null)
            {
                customerMinimalRequest = new CustomerMinimalRequest(payment.GetCustomer().GetId());
            }
            if (payment.GetFundingAccount()!=null)
            {
                fundingAccountMinimalRequest = new FundingAccountMinimalRequest(payment.GetFundingAccount().GetId());
            }
            if (payment.GetCustomerAccount() != null)
            {
                customerAccountMinimalRequest = new CustomerAccountMinimalRequest(payment.GetCustomerAccount().GetId());
            }
            // The amount type is converted to its string only when it is set. Otherwise null is
            // passed, because ToValue is never called on a missing value.
            string  paymentAmountType = payment.GetPaymentAmountType() != null ? payment.GetPaymentAmountType().ToValue():null;
            return new CreatePaymentRequest(payment.GetAmount(),
                    payment.GetCardCvvNumber(), payment.GetPaymentDate(),payment.GetPaymentRequestDate(), paymentAmountType,feeRequest,
                    customerMinimalRequest, fundingAccountMinimalRequest,customerAccountMinimalRequest,
                    payment.GetPaymentReference(),
                    payment.GetComments(), payment.GetCustomFields());
        }

        /// <summary>
        /// All field problems are gathered into one exception and thrown only if at least one was
        /// added. For example, a payment with an invalid amount and no customer produces a single
        /// exception listing both fields.
        /// </summary>
        private void Validate(Payment payment)
        {
            log.Debug(m => m("Validate Start "));

            string reqBodylog = CommonUtil.MaskData(JsonConvert.SerializeObject(payment));

            LandefenApiException apiException = new LandefenApiException("Client Side Validation Failure.",reqBodylog);

            // When the path data is missing, that is reported as an invalid customer id rather
            // than as a separate missing-segment error.
            if (payment.GetPathParamData() != null)
                ValidationUtil.ValidateId(payment.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, apiException);
            else
                apiException.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);

            ValidatePayment(payment, apiException);

            ValidationUtil.ValidateInvocationContext(payment.GetInvocationContext(), apiException);

            if (apiException.GetErrors().Count > 0)
                throw apiException;
            log.Debug(m => m("Validate End "));


        }

        /// <summary>
        /// The fee segment is optional and checked only when present. Customer, customer account
        /// and funding account are required: a missing one adds ERROR_SEGMENT_MISSING under the
        /// segment's name, and a present one has its id checked with the flag set to true.
        /// </summary>
        private void ValidatePayment(Payment payment, LandefenApiException exception)
        {
            ValidationUtil.ValidateAmount(payment.GetAmount(), "amount", AppErrorCodes.AMOUNT_INVALID, false, exception);
            ValidationUtil.ValidateCardCvvNumber(payment.GetCardCvvNumber(), "card_cvv_number", AppErrorCodes.PAYMENT_CARD_CVV_NUMBER_INVALID, false, exception);
            ValidationUtil.ValidateDateFormat(payment.GetPaymentDate(), "payment_date", AppErrorCodes.PAYMENT_DATE_INVALID, false, exception);
            ValidationUtil.ValidateDateFormat(payment.GetPaymentRequestDate(), "payment_request_date", AppErrorCodes.PAYMENT_REQUEST_DATE_INVALID, false, exception);

            if (payment.GetFee()!=null)
            {
                ValidationUtil.ValidateAmount(payment.GetFee().GetFeeAmount(), "fee.fee_amount", AppErrorCodes.FEE_AMOUNT_INVALID, false, exception);
            }
            if (payment.GetCustomer()!=null)
            {
                ValidationUtil.ValidateId(payment.GetCustomer().GetId(), "customer.id", AppErrorCodes.CUSTOMER_ID_INVALID, true, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("customer", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
            if (payment.GetCustomerAccount() != null)
            {
                // This check passes a literal error code where the other checks pass AppErrorCodes
                // members.
                ValidationUtil.ValidateId(payment.GetCustomerAccount().GetId(), "customer_account.id", "759", true, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("customer_account", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }

            if (payment.GetFundingAccount()!=null)
            {
                ValidationUtil.ValidateId(payment.GetFundingAccount().GetId(), "funding_account.id", AppErrorCodes.FUNDING_ACCOUNT_ID_INVALID, true, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("funding_account", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }

            ValidationUtil.ValidateComments(payment.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            ValidationUtil.ValidatePaymentReference(payment.GetPaymentReference(), "payment_reference", AppErrorCodes.PAYMENT_REFERENCE_INVALID, false, exception);
            // Unlike the other checks, this call passes a name that ends with a dot and no error
            // code or flag.
            ValidationUtil.ValidateCustomFields(payment.GetCustomFields(), "custom_fields.", exception);
        }
    }
}
