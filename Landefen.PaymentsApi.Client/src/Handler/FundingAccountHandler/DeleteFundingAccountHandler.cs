/*
 * Deletes one of a customer's funding accounts. The request is validated on the client, and then
 * the delete endpoint is called. Both the customer id and the funding account id must be valid. If
 * the path data is null, both errors are recorded at once. The request body carries only the
 * comments. The DeleteResponse is wrapped back into a FundingAccount, and failures are rethrown as
 * LandefenApiException holding the masked request.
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
    /// Class representing DeleteFundingAccount Request and response and the actions to be made
    /// </summary>
    public class DeleteFundingAccountHandler
    {
        /// <summary>
        /// One static logger shared by every instance of the handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<DeleteFundingAccountHandler>();

        /// <summary>
        /// Validate throws before any network call if an id or the invocation context fails. That
        /// is what lets CallAPI dereference the path data without a null check.
        /// </summary>
        public FundingAccount Process(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Process method start "));
            Validate(fundingAccount);
            return CallAPI(fundingAccount);
        }

        /// <summary>
        /// Every failure becomes a LandefenApiException holding the masked request.
        /// </summary>
        private FundingAccount CallAPI(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Call API Start "));
            // Assigned only by the wrapper below; every failure path throws instead of returning
            // this null.
            FundingAccount response = null;
            //Masking Id for Logging
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            // DeleteFundingAccount takes the funding account id before the customer id, the
            // reverse of the order Validate checks them. The arguments are positional, so these
            // two ids must keep this order.
            try
            {
                // Passing values to appropriate parameters
                ApiResponse<DeleteResponse> apiResponse = APIFactory.GetFundingAccountApi(fundingAccount).DeleteFundingAccount(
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
                    //BodyParameters of the Request
                    GetBody(fundingAccount),
                    // any extra custom headers go in the last parameter
                    RequestWrapper.WrapXOPAYHeaders(fundingAccount.GetInvocationContext().GetAttributes()));
                // The reply is masked before it is logged, the same way as the request.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(apiResponse))));
                // A separate wrapper, WrapDeleteFundingAccountResponse, turns the DeleteResponse
                // into the FundingAccount returned to the caller.
                response = ResponseWrapper.WrapDeleteFundingAccountResponse(fundingAccount, apiResponse);
            }
            catch (ApiException aex)
            {
                log.Error(aex.Message, aex);
                // HTTP errors keep the server's details through ConstructFromHttpResponse.
                throw LandefenApiException.ConstructFromHttpResponse(aex, maskReq);
            }
            catch (System.Exception ex)
            {
                log.Error(ex.Message, ex);
                // Any non-HTTP failure is reported as status 500, with the original exception as
                // the inner exception.
                throw new LandefenApiException(ex.Message, maskReq, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return response;
        }

        /// <summary>
        /// This method is to get the Body for DeleteFundingAccountRequest
        /// </summary>
        private DeleteFundingAccountRequest GetBody(FundingAccount fundingAccount)
        {
            // The body holds only the comments. A null comment is passed as is and is not checked
            // by Validate.
            return new DeleteFundingAccountRequest(fundingAccount.GetComments());
        }

        /// <summary>
        /// This method is to validate Delete Funding Account given the Path Parameter and Comments
        /// </summary>
        private void Validate(FundingAccount fundingAccount)
        {
            log.Debug(m => m("Validate Start "));
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundingAccount));
            // A single exception object collects every field error and is thrown only at the end
            // if something was recorded.
            var exception = new LandefenApiException("Client Side Validation Failure.", maskReq);
            // Both ids are checked independently, so a request with two bad ids reports two
            // errors.
            if (fundingAccount.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID,
                    true, exception);
                ValidationUtil.ValidateId(fundingAccount.GetPathParamData().GetIdFundingAccount(), "ID_FUNDING_ACCOUNT",
                    AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID, true, exception);
            }
            else
            {
                // Null path data means neither id exists, so both errors are added without calling
                // ValidateId.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_FUNDING_ACCOUNT", AppErrorCodes.ID_FUNDING_ACCOUNT_INVALID);
            }
            // The invocation context is checked even after id errors, so all problems are reported
            // in one throw.
            ValidationUtil.ValidateInvocationContext(fundingAccount.GetInvocationContext(), exception);
            // With zero errors the exception is dropped and CallAPI runs.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

    }
}
