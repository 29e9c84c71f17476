/*
 * Adds a funding account for a customer. The request model is checked on the client first, then
 * sent to the service, and the reply is turned back into a FundingAccount. Process runs Validate
 * before CallAPI, so the remote call happens only when no field error was collected. Validate
 * records every bad field in one LandefenApiException and throws it once, rather than stopping at
 * the first failure. CallAPI takes headers from the invocation context, the customer id from the
 * path data and the body from GetBody. Any failure reaches the caller as a LandefenApiException
 * carrying a masked copy of the request.
 */
using System.Net;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Handler.FundingAccountHandler
{
    /// <summary>
    /// Class representing AddFundingAccount Request and response and the actions to be made
    /// </summary>
    public class AddFundingAccountHandler
    {
        /// <summary>
        /// One static logger shared by every instance of the handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<AddFundingAccountHandler>();

        /// <summary>
        /// Public entry point. Validate must run first: if the path data is null, Validate records
        /// that and throws, so CallAPI never reaches GetPathParamData().GetIdCustomer() with null
        /// path data.
        /// </summary>
        public FundingAccount Process(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Process method start "));
            Validate(fundingAccount);
            return CallAPI(fundingAccount);
        }

        /// <summary>
        /// Wraps any failure in a LandefenApiException that carries the masked request, so callers
        /// see one error type.
        /// </summary>
        private FundingAccount CallAPI(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Call API Start "));
            // Stays null only until the wrapper assigns it. Every failure inside the try is
            // rethrown, so the method never returns this initial null after a failed call.
            FundingAccount response = null;
            //Masking Id for Logging
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            // maskReq is computed before the try, so both catch blocks attach the same masked
            // request to the exception they throw.
            try
            {
                // Passing values to appropriate parameters
                ApiResponse<FundingAccountResponse> apiResponse = APIFactory.GetFundingAccountApi(fundingAccount).AddFundingAccount(
                    //HeaderParameters of the Request
                    fundingAccount.GetInvocationContext().GetChannel(),
                    fundingAccount.GetInvocationContext().GetClientKey(),
                    fundingAccount.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    fundingAccount.GetInvocationContext().GetIdempotentRequestKey(),
                    fundingAccount.GetInvocationContext().GetRequestor(),
                    fundingAccount.GetInvocationContext().GetRequestorType().ToValue(),
                    //PathParameters of the Request
                    fundingAccount.GetPathParamData().GetIdCustomer(),
                    //BodyParameters of the Request
                    GetBody(fundingAccount),
                    // any extra custom headers go in the last parameter
                    RequestWrapper.WrapXOPAYHeaders(fundingAccount.GetInvocationContext().GetAttributes()));
                // The whole ApiResponse is serialized and masked before logging, the same way as
                // the request.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));
                // The wrapper gets the original request as well as the server reply, so it can
                // combine both into the FundingAccount returned to the caller.
                response = ResponseWrapper.WrapFundingAccountResponse(fundingAccount, apiResponse);
            }
            catch (ApiException aex)
            {
                // An ApiException comes from the HTTP layer. ConstructFromHttpResponse builds the
                // client exception from it, so it keeps the server's error details instead of a
                // fixed status.
                log.Error(aex.Message, aex);
                throw LandefenApiException.ConstructFromHttpResponse(aex, maskReq);
            }
            catch (System.Exception ex)
            {
                // Any other failure, such as a null dereference or a serialization error, is
                // reported as status 500. The original exception is kept as the inner exception.
                log.Error(ex.Message, ex);
                throw new LandefenApiException(ex.Message, maskReq, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return response;
        }

        /// <summary>
        /// This method is to get the Body for AddFundingAccountRequest
        /// </summary>
        private AddFundingAccountRequest GetBody(FundingAccount fundAcct)
        {
            // The account holder type and subtype are nullable enums. An unset value is passed to
            // the request as null instead of being converted, for example when
            // GetAccountHolderType() has no value.
            var acctHolderType = fundAcct.GetAccountHolderType().HasValue ? fundAcct.GetAccountHolderType().ToValue() : null;
            var acctSubType = fundAcct.GetAccountSubtype().HasValue ? fundAcct.GetAccountSubtype().ToValue() : null;
            // The arguments are positional and must follow the AddFundingAccountRequest
            // constructor order. Only the address is converted by RequestWrapper; the other fields
            // are passed as they are.
            return new AddFundingAccountRequest(fundAcct.GetAccountHolderName(), fundAcct.GetNickname(),
                RequestWrapper.WrapAddress(fundAcct.GetAddress()), fundAcct.GetAccountNumber(), fundAcct.GetAbaRoutingNumber(),
                fundAcct.GetExpiryDate(), acctHolderType, fundAcct.GetCustomFields(), acctSubType, fundAcct.GetCardCvvNumber(),
                fundAcct.GetComments());
        }

        /// <summary>
        /// This method is to validate Add Funding Account given the data in Sdk POJO
        /// </summary>
        private void Validate(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Validate Start "));
            // A single exception object is created up front and used as an error collector by
            // every check below; it is thrown only at the end.
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            var exception = new LandefenApiException("Client Side Validation Failure.", maskReq);
            // With no path data there is no id to inspect, so the customer-id error is added
            // directly.
            if (fundingAccount.GetPathParamData() != null)
            {
                // The true flag is passed for the customer id here, whereas
                // RetrieveFundingAccountsHandler passes false for its optional filter fields.
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID,
                    true, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
            }
            // The account fields and the invocation context are checked even when the id already
            // failed, so one exception lists all problems together.
            ValidateFundingAccount(fundingAccount, exception);
            ValidationUtil.ValidateInvocationContext(fundingAccount.GetInvocationContext(), exception);

            // The exception is thrown only if at least one error was recorded; otherwise it is
            // discarded and CallAPI proceeds.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

        /// <summary>
        /// This method is to validate add funding account
        /// </summary>
        private void ValidateFundingAccount(FundingAccount fundAcct, LandefenApiException exception)
        {
            // The holder name and account number are checked on their own with their own error
            // codes. ValidateFundingAccountData then receives the whole model for the remaining
            // fields.
            ValidationUtil.ValidateAccountHolderName(fundAcct.GetAccountHolderName(), "account_holder_name",
                AppErrorCodes.FUNDING_ACCOUNT_HOLDER_NAME_INVALID, true, exception);
            ValidationUtil.ValidateFundingAccountNumber(fundAcct.GetAccountNumber(), "account_number",
                AppErrorCodes.FUNDING_ACCOUNT_NUMBER_INVALID, true, exception);
            ValidationUtil.ValidateFundingAccountData(fundAcct, exception);
        }

    }
}
