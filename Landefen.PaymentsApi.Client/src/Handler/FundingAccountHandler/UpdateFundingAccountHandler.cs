/*
 * Updates an existing funding account belonging to a customer. Process first runs Validate, which
 * checks the customer and funding account ids in the path, selected body fields and the invocation
 * context, then throws once if any error was recorded. CallAPI then sends the path ids together
 * with a body built by GetBody and wraps the reply into a FundingAccount. Failures during the call
 * become LandefenApiException carrying the masked request JSON.
 */
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using System;
using System.Net;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Landefen.PaymentsApi.Client.Swagger;

namespace Landefen.PaymentsApi.Client.Handler.FundingAccountHandler
{
    public class UpdateFundingAccountHandler
    {

        private static readonly ILog log = LogManager.GetLogger<UpdateFundingAccountHandler>();

        public FundingAccount Process(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Process method start "));

            Validate(fundingAccount);
            return CallAPI(fundingAccount);
        }

        private FundingAccount CallAPI(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Call API Start "));

            FundingAccount fundingAccountResponse = null;

            // The masked request is computed before the try block so that each catch clause can
            // attach it.
            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));

                try { 

                // The funding account id is passed before the customer id, in the order the
                // UpdateFundingAccount parameters require. GetBody runs inside the try block, so
                // an exception it throws is reported as status 500 by the general catch.
                ApiResponse<FundingAccountResponse> fundingAccountResp = APIFactory.GetFundingAccountApi(fundingAccount).UpdateFundingAccount(
                        fundingAccount.GetInvocationContext().GetChannel(), fundingAccount.GetInvocationContext().GetClientKey(),
                        EnumUtil.ToValue(fundingAccount.GetInvocationContext().GetProduct()), TimeUtil.GetTimeStamp(),
                        fundingAccount.GetInvocationContext().GetIdempotentRequestKey(), fundingAccount.GetInvocationContext().GetRequestor(),
                        EnumUtil.ToValue(fundingAccount.GetInvocationContext().GetRequestorType()),
                        fundingAccount.GetPathParamData().GetIdFundingAccount(), fundingAccount.GetPathParamData().GetIdCustomer(), 
                        GetBody(fundingAccount), RequestWrapper.WrapXOPAYHeaders(fundingAccount.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccountResp))));


                // The original FundingAccount is passed with the raw response when building the
                // result.
                fundingAccountResponse = ResponseWrapper.WrapFundingAccountResponse(fundingAccount,fundingAccountResp);

                    }
                    catch (ApiException e)
                    {
                        log.Error(e.Message, e);
                        // API-layer errors are converted by ConstructFromHttpResponse using the
                        // exception and the masked request.
                        throw LandefenApiException.ConstructFromHttpResponse(e, rqString);
                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message, e);
                        // Any other failure becomes status 500, with the original exception kept
                        // as the inner exception.
                        throw new LandefenApiException(e.Message,rqString,(int)HttpStatusCode.InternalServerError, e);
                    }                

            log.Debug(m => m("Call API End "));

            return fundingAccountResponse;
        }

        /// <summary>
        /// Each of the three enum fields is converted to its string value only when set, and is
        /// otherwise sent as null. All arguments are positional and must follow the
        /// UpdateFundingAccountRequest constructor order, which ends with the CVV number and the
        /// comments.
        /// </summary>
        private UpdateFundingAccountRequest GetBody(FundingAccount fundAcct)
        {
            String accountHolderType = fundAcct.GetAccountHolderType() != null ? EnumUtil.ToValue(fundAcct.GetAccountHolderType()) : null;
            String accountSubtype = fundAcct.GetAccountSubtype() != null ? EnumUtil.ToValue(fundAcct.GetAccountSubtype()) : null;
            String status = fundAcct.GetStatus() != null ? EnumUtil.ToValue(fundAcct.GetStatus()) : null;

            return new UpdateFundingAccountRequest(fundAcct.GetAccountHolderName(), fundAcct.GetNickname(),
            RequestWrapper.WrapAddress(fundAcct.GetAddress()), fundAcct.GetAccountNumber(),
            fundAcct.GetAbaRoutingNumber(), fundAcct.GetExpiryDate(), accountHolderType, fundAcct.GetCustomFields(), 
            accountSubtype, status, fundAcct.GetCardCvvNumber(),fundAcct.GetComments());
        }
        
        private void Validate(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Validate Start "));

            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.",rqString);

            // Without path data, both id errors are recorded, just as they would be for two
            // invalid ids.
            if (fundingAccount.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdFundingAccount(), "ID_FUNDING_ACCOUNT", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID, true, exception);

            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_FUNDING_ACCOUNT", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID);
            }

            // Body checks run even when the path ids failed, so a single exception reports every
            // problem.
            ValidateFundAccount(fundingAccount, exception);

            ValidationUtil.ValidateInvocationContext(fundingAccount.GetInvocationContext(), exception);

            // The exception is thrown only after the id, body and invocation-context checks have
            // all run.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }

        private void ValidateFundAccount(FundingAccount fundAcct, LandefenApiException exception)
        {
            // Holder name and account number are checked with the flag set to false and with
            // funding-account error codes. By contrast, customer creation checks the holder name
            // with the flag set to true.
            ValidationUtil.ValidateAccountHolderName(fundAcct.GetAccountHolderName(), "account_holder_name", AppErrorCodes.FUNDING_ACCOUNT_HOLDER_NAME_INVALID, false, exception);
          
            ValidationUtil.ValidateFundingAccountNumber(fundAcct.GetAccountNumber(), "account_number", AppErrorCodes.FUNDING_ACCOUNT_NUMBER_INVALID, false, exception);
         
            // The remaining funding account fields are checked by ValidationUtil, which adds any
            // errors to the same exception.
            ValidationUtil.ValidateFundingAccountData(fundAcct, exception);
        }
    }
}
