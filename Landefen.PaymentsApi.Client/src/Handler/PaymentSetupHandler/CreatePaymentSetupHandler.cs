/*
 * Creates a recurring payment setup for a customer: client-side validation runs first, and the
 * request is sent through the Swagger payment setup client only if it passes. Validation gathers
 * every problem into one LandefenApiException, covering the customer id path parameter, the
 * setup's fields and segments, and the invocation context, and throws it once at the end so the
 * caller sees all errors together. The model is then mapped to a CreatePaymentSetupRequest, sent
 * with the context's headers, and the response is wrapped back into a PaymentSetup. Any failure
 * during the call is rethrown as a LandefenApiException carrying the masked request JSON.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;


namespace Landefen.PaymentsApi.Client.Handler.PaymentSetupHandler
{
    public class CreatePaymentSetupHandler
    {
        private static readonly ILog log = LogManager.GetLogger<CreatePaymentSetupHandler>();

        /// <summary>
        /// Order matters here. Validate throws when path data is missing, and CallAPI reads the
        /// path data and invocation context without null checks. If the order were reversed, bad
        /// input would surface as a status-500 LandefenApiException from CallAPI's general catch.
        /// </summary>
        public PaymentSetup Process(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Process method start "));
            Validate(paymentSetup);
            return CallAPI(paymentSetup);
        }

        private PaymentSetup CallAPI(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Call API Start "));
            PaymentSetup paymentSetupResponse = null;
            // Serialized and masked before the try block, so both catch branches attach the same
            // request text to the exception they throw.
            String requestJson = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            try
            {
                // The arguments are positional and must follow the CreateRecurringPaymentSetup
                // signature. A new timestamp is taken on every call, and the customer id comes
                // from the path data that Validate has already required.
                ApiResponse<PaymentSetupResponse> response = APIFactory.GetPaymentSetupApi(paymentSetup)
                 .CreateRecurringPaymentSetup(paymentSetup.GetInvocationContext().GetChannel(),
                    paymentSetup.GetInvocationContext().GetClientKey(),
                    paymentSetup.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    paymentSetup.GetInvocationContext().GetIdempotentRequestKey(),
                    paymentSetup.GetInvocationContext().GetRequestor(),
                    paymentSetup.GetInvocationContext().GetRequestorType().ToValue(),
                     paymentSetup.GetPathParamData().GetIdCustomer(),
                    GetBody(paymentSetup),
                     Util.RequestWrapper.WrapXOPAYHeaders(paymentSetup.GetInvocationContext().GetAttributes())
                    );

                // The whole ApiResponse is serialized and passed through MaskData before it is
                // logged.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(response))));

                paymentSetupResponse = ResponseWrapper.WrapPaymentSetupResponse(paymentSetup, response);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // This clause must stay above the general Exception clause, because C# rejects a
                // catch for a derived type that follows a catch for its base type.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestJson);

            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other failure, such as a null reference while reading the model, is reported
                // with status 500 and includes the original exception.
                throw new LandefenApiException(e.Message, requestJson, (int)HttpStatusCode.InternalServerError, e);
            }
            log.Debug(m => m("Call API End "));
            return paymentSetupResponse;
        }

        private CreatePaymentSetupRequest GetBody(PaymentSetup paymentSetup)
        {
            // Each nested segment starts as null and is sent as null when the model lacks it. Fee
            // is the only segment Validate allows to be absent.
            FeeRequest fee = null;
            CustomerMinimalRequest customer = null;
            CustomerAccountMinimalRequest customerAccount = null;
            FundingAccountMinimalRequest fundingAccount = null;
            Swagger.Model.PaymentSchedule paymentSchedule = null;
            if (paymentSetup.GetFee() != null)
            {
                // The segments are reduced to minimal request objects: the fee keeps only its
                // amount, and the customer, funding account and customer account keep only their
                // ids.
                fee = new FeeRequest(paymentSetup.GetFee().GetFeeAmount());
            }
            if (paymentSetup.GetCustomer() != null)
            {
                customer = new CustomerMinimalRequest(paymentSetup.GetCustomer().GetId());
            }
            if (paymentSetup.GetFundingAccount() != null)
            {
                fundingAccount = new FundingAccountMinimalRequest(paymentSetup.GetFundingAccount().GetId());
            }
            if (paymentSetup.GetCustomerAccount() != null)
            {
                customerAccount = new CustomerAccountMinimalRequest(paymentSetup.GetCustomerAccount().GetId());
            }
            if (paymentSetup.GetPaymentSchedule() != null)
            {
                paymentSchedule = GetPaymentSchedule(paymentSetup.GetPaymentSchedule());
            }
            

            // An unset schedule type is sent as null instead of calling ToValue on null.
            string paymentScheduleType = paymentSetup.GetPaymentSetupScheduleType() != null ? paymentSetup.GetPaymentSetupScheduleType().ToValue() : null;

            // The constructor arguments are positional, so their order must follow the
            // CreatePaymentSetupRequest constructor. Note that funding account comes before
            // customer account.
            return new CreatePaymentSetupRequest(
                paymentSetup.GetPaymentSetupReference(),
                paymentScheduleType,
                paymentSetup.GetAmount(),
                paymentSetup.GetCardCvvNumber(),
                fee,
                customer,
                fundingAccount,               
                customerAccount,
                paymentSchedule,
                paymentSetup.GetCustomFields(),
                paymentSetup.GetComments());
        }

        /// <summary>
        /// Converts the recurring type and amount type to their ToValue text, or to null when they
        /// are unset. The other six schedule values are copied as they are.
        /// </summary>
        private Swagger.Model.PaymentSchedule GetPaymentSchedule(Model.PaymentSetupModels.PaymentSchedule schedule)
        {
            string recurring_type = schedule.GetPaymentRecurringType() != null ? schedule.GetPaymentRecurringType().ToValue() : null;
            string amount_type = schedule.GetPaymentAmountType() != null ? schedule.GetPaymentAmountType().ToValue() : null;

            return new Swagger.Model.PaymentSchedule(recurring_type, schedule.GetPaymentRecurringCount(), amount_type, schedule.GetPaymentStartDate(), schedule.GetPaymentEndDate(), schedule.GetPaymentLimitAmount(), schedule.GetPaymentPlanId(), schedule.GetPaymentDeferDays());
        }

        private void Validate(PaymentSetup paymentSetup)
        {
            log.Debug(m => m("Validate Start "));
            string input = CommonUtil.MaskData(JsonConvert.SerializeObject(paymentSetup));
            // Acts as an accumulator: every check below records field errors on it, and it is
            // thrown only if any errors were recorded. When path data is absent, the ID_CUSTOMER
            // error is added directly without calling ValidateId.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", input);

            //Path Param Data validation
            if (paymentSetup.GetPathParamData() != null)
            {
                Util.ValidationUtil.ValidateId(paymentSetup.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
            }
            else
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);

            //Payment setup validation
            ValidatePaymentSetUp(paymentSetup, exception);

            //Invocation ContextValidation
            Util.ValidationUtil.ValidateInvocationContext(paymentSetup.GetInvocationContext(), exception);

            //Throw exception when there is any validation
            if (exception.GetErrors().Count > 0)
            {
                // Errors from all three stages are raised together in this single throw.
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

        private void  ValidatePaymentSetUp(PaymentSetup paymentSetup,LandefenApiException exception)
        {
            // Amount and CVV are checked first. The fee amount is checked only when a fee segment
            // is present, because fee is optional.
            Util.ValidationUtil.ValidateAmount(paymentSetup.GetAmount(), "amount", AppErrorCodes.PAYMENT_SETUP_AMOUNT_INVALID, false, exception);
            Util.ValidationUtil.ValidateCardCvvNumber(paymentSetup.GetCardCvvNumber(), "card_cvv_number", AppErrorCodes.PAYMENT_SETUP_CARD_CVV_NUMBER_INVALID, false, exception);

            if (paymentSetup.GetFee() != null)
            {
                Util.ValidationUtil.ValidateAmount(paymentSetup.GetFee().GetFeeAmount(), "fee.fee_amount", AppErrorCodes.PAYMENT_SETUP_FEE_AMOUNT_INVALID, false, exception);
            }
            if (paymentSetup.GetCustomer() != null)
            {
                Util.ValidationUtil.ValidateId(paymentSetup.GetCustomer().GetId(), "customer.id", AppErrorCodes.CUSTOMER_ID_INVALID, true, exception);
            }
            else { 
                // Customer, customer account and funding account are required segments. When one
                // is missing, ERROR_SEGMENT_MISSING is recorded under the segment name and its id
                // is not checked.
                exception.AddFieldErrorAndResponseCodes("customer", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
            if (paymentSetup.GetCustomerAccount() != null)
            {
                Util.ValidationUtil.ValidateId(paymentSetup.GetCustomerAccount().GetId(), "customer_account.id", "759", true, exception);
            }
            else {
                exception.AddFieldErrorAndResponseCodes("customer_account", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
            if (paymentSetup.GetFundingAccount() != null)
            {
                Util.ValidationUtil.ValidateId(paymentSetup.GetFundingAccount().GetId(), "funding_account.id", AppErrorCodes.FUNDING_ACCOUNT_ID_INVALID, false, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("funding_account", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
            Util.ValidationUtil.ValidateComments(paymentSetup.GetComments(), "comments", AppErrorCodes.COMMENTS_INVALID, false, exception);
            Util.ValidationUtil.ValidatePaymentReference(paymentSetup.GetPaymentSetupReference(), "payment_setup_reference", AppErrorCodes.PAYMENT_SETUP_REFERENCE_INVALID, false, exception);
            ValidatePaymentSchedule(paymentSetup.GetPaymentSchedule(), exception);
            // The value custom_fields. is passed as a prefix ending in a dot rather than as a full
            // field name, the same form as the payment_schedule. prefix below.
            Util.ValidationUtil.ValidateCustomFields(paymentSetup.GetCustomFields(), "custom_fields.", exception);
        }

        /// <summary>
        /// A missing schedule is itself an error. When a schedule is present, each field name is
        /// built from the prefix; for example, payment_end_date becomes
        /// payment_schedule.payment_end_date. The recurring type and amount type are not checked
        /// here.
        /// </summary>
        private void ValidatePaymentSchedule(Model.PaymentSetupModels.PaymentSchedule paymentSchld, LandefenApiException exception)
        {
            if (paymentSchld != null)
            {
                string baseName = "payment_schedule.";
                Util.ValidationUtil.ValidatePaymentRecurringCount(paymentSchld.GetPaymentRecurringCount(), baseName + "payment_recurring_count", AppErrorCodes.PAYMENT_RECURRING_COUNT_INVALID, false, exception);
                Util.ValidationUtil.ValidateDateFormat(paymentSchld.GetPaymentStartDate(), baseName + "payment_start_date", AppErrorCodes.PAYMENT_START_DATE_INVALID, false, exception);
                Util.ValidationUtil.ValidateDateFormat(paymentSchld.GetPaymentEndDate(), baseName + "payment_end_date", AppErrorCodes.PAYMENT_END_DATE_INVALID, false, exception);
                Util.ValidationUtil.ValidateAmount(paymentSchld.GetPaymentLimitAmount(), baseName + "payment_limit_amount", AppErrorCodes.PAYMENT_LIMIT_AMOUNT_INVALID, false, exception);
                Util.ValidationUtil.ValidatePaymentPlanId(paymentSchld.GetPaymentPlanId(), baseName + "payment_plan_id", AppErrorCodes.PAYMENT_PLAN_ID_INVALID, false, exception);
                Util.ValidationUtil.ValidatePaymentDeferDays(paymentSchld.GetPaymentDeferDays(), baseName + "payment_defer_days", AppErrorCodes.PAYMENT_DEFER_DAYS_INVALID, false, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("payment_schedule", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }
        }
    }
}
