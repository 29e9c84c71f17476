/*
 * Fetches a single funding account for a customer. The customer id and funding account id are
 * validated first, then the endpoint is called with headers and path ids only, with no body.
 * Process runs Validate before CallAPI, so a null path data or a bad id stops the request before
 * any network call. The reply goes through the same wrapper as the add operation and returns a
 * FundingAccount. Every failure is rethrown as a LandefenApiException carrying the masked request.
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
    /// Class representing GetFundingAccount Request and response and the actions to be made
    /// </summary>
    public class GetFundingAccountHandler
    {
        /// <summary>
        /// One static logger shared by every instance of the handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<GetFundingAccountHandler>();

        /// <summary>
        /// The call order is required: CallAPI reads GetPathParamData() without a null check and
        /// relies on Validate having rejected null path data.
        /// </summary>
        public FundingAccount Process(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Process method start "));
            Validate(fundingAccount);
            return CallAPI(fundingAccount);
        }

        /// <summary>
        /// Sends the retrieve request and maps the reply. ApiException errors keep the server's
        /// details, and any other exception becomes a status 500 LandefenApiException. In both
        /// cases the masked request is attached.
        /// </summary>
        private FundingAccount CallAPI(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Call API Start "));
            FundingAccount response = null;
            //Masking Id for Logging
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            // The funding account id comes before the customer id in this call. The arguments are
            // positional, and there is no body argument between the path ids and the custom
            // headers.
            try
            {
                // Passing values to appropriate parameters
                ApiResponse<FundingAccountResponse> apiResponse = APIFactory.GetFundingAccountApi(fundingAccount).GetFundingAccount(
                    //HeaderParameters of the Request
                    fundingAccount.GetInvocationContext().GetChannel(),
                    fundingAccount.GetInvocationContext().GetClientKey(),
                    fundingAccount.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    fundingAccount.GetInvocationContext().GetIdempotentRequestKey(),
                    fundingAccount.GetInvocationContext().GetRequestor(),
                    fundingAccount.GetInvocationContext().GetRequestorType().ToValue(),
                    //PathParameters of the Request
                    fundingAccount.GetPathParamData().GetIdFundingAccount(),
                    fundingAccount.GetPathParamData().GetIdCustomer(),
                    // any extra custom headers go in the last parameter
                    RequestWrapper.WrapXOPAYHeaders(fundingAccount.GetInvocationContext().GetAttributes()));
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));
                // This reuses WrapFundingAccountResponse, the same wrapper the add handler uses,
                // since both calls return a FundingAccountResponse.
                response = ResponseWrapper.WrapFundingAccountResponse(fundingAccount, apiResponse);
            }
            catch (ApiException aex)
            {
                log.Error(aex.Message, aex);
                throw LandefenApiException.ConstructFromHttpResponse(aex, maskReq);
            }
            catch (System.Exception ex)
            {
                log.Error(ex.Message, ex);
                // Non-HTTP failures, such as serialization or null errors, are reported as status
                // 500.
                throw new LandefenApiException(ex.Message, maskReq, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return response;
        }


        /// <summary>
        /// This method is to validate Retrieve Funding Account given the Path Parameter
        /// </summary>
        private void Validate(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Validate Start "));
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            // A single exception collects all field errors and is thrown once at the end.
            var exception = new LandefenApiException("Client Side Validation Failure.", maskReq);
            if (fundingAccount.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID,
                    true, exception);
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdFundingAccount(), "ID_FUNDING_ACCOUNT",
                    AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID, true, exception);
            }
            else
            {
                // Null path data leaves nothing to inspect, so both id errors are recorded
                // directly.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_FUNDING_ACCOUNT", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID);
            }
            // The invocation context is checked regardless of the id results, so every error
            // appears in one exception.
            ValidationUtil.ValidateInvocationContext(fundingAccount.GetInvocationContext(), exception);
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

    }
}
