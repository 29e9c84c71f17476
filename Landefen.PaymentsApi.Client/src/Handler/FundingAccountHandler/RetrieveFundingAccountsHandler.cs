/*
 * Lists a customer's funding accounts. When the query data has a non-empty query id, the paged
 * endpoint is called with page size and from and to indexes. Otherwise the search endpoint is
 * called with an optional page size and optional form filters. Validate checks the form and query
 * fields only when their groups exist and treats them as optional, but the customer id is always
 * checked. Enum sets for status and account type are turned into string lists, and an empty set
 * becomes null. The reply is wrapped into FundingAccounts, and failures are rethrown as
 * LandefenApiException with the masked request.
 */
using System.Net;
using System.Collections.Generic;
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;

namespace Landefen.PaymentsApi.Client.Handler.FundingAccountHandler
{
    /// <summary>
    /// Class representing RetrieveFundingAccounts Request and response and the actions to be made
    /// </summary>
    internal class RetrieveFundingAccountsHandler
    {
        /// <summary>
        /// One static logger shared by every instance of the handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<RetrieveFundingAccountsHandler>();

        /// <summary>
        /// Validate runs first and throws if the path data is null. Both API branches read
        /// GetPathParamData().GetIdCustomer() without a null check.
        /// </summary>
        public FundingAccounts Process(FundingAccounts fundingAccounts)
        {
            log.Debug(m => m("Process method start "));
            Validate(fundingAccounts);
            return CallAPI(fundingAccounts);
        }

        /// <summary>
        /// The request picks one of two endpoints: the paged call when a query id is present,
        /// otherwise the search, filtered by whatever form data exists.
        /// </summary>
        private FundingAccounts CallAPI(FundingAccounts fundAccts)
        {
            log.Debug(m => m("Call API Start "));
            FundingAccounts response = null;
            // This holds the reply from whichever of the two endpoints is chosen below, so logging
            // and wrapping after the branch work for both.
            ApiResponse<FundingAccountsResponse> fundAcctsRes = null;
            //Masking Id for Logging
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundAccts));
            try
            {
                // Passing values to appropriate parameters
                if (fundAccts.GetQueryParamData() != null &&
                     !ValidationUtil.IsEmpty(fundAccts.GetQueryParamData().GetQueryId()))
                {
                    // In the paged call, the custom headers argument comes before page_size,
                    // from_index and to_index. Because the arguments are positional, moving the
                    // headers would shift every query value into the wrong parameter.
                    fundAcctsRes = APIFactory.GetFundingAccountApi(fundAccts).RetrieveFundingAccountsPage(
                        //HeaderParameters of the Request
                        fundAccts.GetInvocationContext().GetChannel(),
                        fundAccts.GetInvocationContext().GetClientKey(),
                        fundAccts.GetInvocationContext().GetProduct().ToValue(),
                        TimeUtil.GetTimeStamp(),
                        fundAccts.GetInvocationContext().GetIdempotentRequestKey(),
                        fundAccts.GetInvocationContext().GetRequestor(),
                        fundAccts.GetInvocationContext().GetRequestorType().ToValue(),
                        //PathParameters of the Request
                        fundAccts.GetPathParamData().GetIdCustomer(),
                        //QueryParameters of the Request
                        fundAccts.GetQueryParamData().GetQueryId(),
                        // any extra custom headers
                        RequestWrapper.WrapXOPAYHeaders(fundAccts.GetInvocationContext().GetAttributes()),
                        //QueryParameters of the Request
                        fundAccts.GetQueryParamData().GetPageSize(),
                        fundAccts.GetQueryParamData().GetFromIndex(),
                        fundAccts.GetQueryParamData().GetToIndex());
                }
                else
                {
                    // pageSize stays null unless query data exists and its page size is non-empty.
                    // For example, query data with page size "" sends null rather than an empty
                    // string.
                    string pageSize = null;
                    if (fundAccts.GetQueryParamData() != null && !ValidationUtil.IsEmpty(fundAccts.GetQueryParamData().GetPageSize()))
                    {
                        pageSize = fundAccts.GetQueryParamData().GetPageSize();
                    }
                    // Every form filter is read through the null-conditional operator, so missing
                    // form data sends null for all five filters. The chain
                    // GetAccountSubtype().ToValue() is also skipped entirely when the form data is
                    // null.
                    fundAcctsRes = APIFactory.GetFundingAccountApi(fundAccts).RetrieveFundingAccounts(
                    //HeaderParameters of the Request
                    fundAccts.GetInvocationContext().GetChannel(),
                    fundAccts.GetInvocationContext().GetClientKey(),
                    fundAccts.GetInvocationContext().GetProduct().ToValue(),
                    TimeUtil.GetTimeStamp(),
                    fundAccts.GetInvocationContext().GetIdempotentRequestKey(),
                    fundAccts.GetInvocationContext().GetRequestor(),
                    fundAccts.GetInvocationContext().GetRequestorType().ToValue(),
                    //PathParameters of the Request  
                    fundAccts.GetPathParamData().GetIdCustomer(),
                    // any extra custom headers
                    RequestWrapper.WrapXOPAYHeaders(fundAccts.GetInvocationContext().GetAttributes()),
                    //QueryParameters of the Request
                    pageSize,
                    //FormParameters of the Request
                    fundAccts.GetFormParamData()?.GetFundingAccountNumber(),
                    GetStatusList(fundAccts.GetFormParamData()?.GetFundingAccountStatus()),
                    fundAccts.GetFormParamData()?.GetAbaRoutingNumber(),
                    GetAcctTypeList(fundAccts.GetFormParamData()?.GetAccountType()),
                    fundAccts.GetFormParamData()?.GetAccountSubtype().ToValue());

                }
                // The reply is masked before logging, whichever endpoint produced it.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(fundAcctsRes))));
                // The same wrapper handles both the paged and the search reply, since both are
                // typed FundingAccountsResponse.
                response = ResponseWrapper.WrapFundingAccountsResponse(fundAccts, fundAcctsRes);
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
                // Any other failure is reported as status 500, with the original exception as the
                // inner exception.
                throw new LandefenApiException(ex.Message, maskReq, (int)HttpStatusCode.InternalServerError, ex);
            }
            log.Debug(m => m("Call API End "));
            return response;
        }


        /// <summary>
        /// Converts each status enum to its wire string. A null or empty set gives null, not an
        /// empty list. For example, an empty HashSet yields null, so no status filter is sent. The
        /// list follows HashSet enumeration order, which is not guaranteed.
        /// </summary>
        private List<string> GetStatusList(HashSet<FundingAccountStatus> statusEnums)
        {
            List<string> status = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                status = new List<string>();
                foreach (FundingAccountStatus fundingAccountStatus in statusEnums)
                    status.Add(fundingAccountStatus.ToValue());
            }
            return status;
        }

        /// <summary>
        /// Returns null for a null or empty set, the same as GetStatusList.
        /// </summary>
        private List<string> GetAcctTypeList(HashSet<FundingAccountType> acctTypeEnums)
        {
            // Stays null unless at least one account type is present.
            List<string> type = null;
            if (acctTypeEnums != null && acctTypeEnums.Count > 0)
            {
                type = new List<string>();
                foreach (FundingAccountType fundingAccountType in acctTypeEnums)
                    type.Add(fundingAccountType.ToValue());
            }
            return type;
        }

        /// <summary>
        /// Collects every error into one exception and throws it once. The false flag passed for
        /// the form and query fields contrasts with the true flag used for the customer id.
        /// </summary>
        private void Validate(FundingAccounts fundAccts)
        {
            log.Debug(m => m("Validate Start "));
            var maskReq = CommonUtil.MaskData(JsonConvert.SerializeObject(fundAccts));
            var exception = new LandefenApiException("Client Side Validation Failure.", maskReq);
            // Form filters are checked only when form data exists. The account number and routing
            // number use FORM_PARAM error codes, separate from those used when adding an account.
            if (fundAccts.GetFormParamData() != null)
            {
                ValidationUtil.ValidateFundingAccountNumber(fundAccts.GetFormParamData().GetFundingAccountNumber(), "account_number",
                    AppErrorCodes.FORM_PARAM_FUNDING_ACCOUNT_NUMBER_INVALID, false, exception);
                ValidationUtil.ValidateABARoutingNumber(fundAccts.GetFormParamData().GetAbaRoutingNumber(), "aba_routing_number",
                    AppErrorCodes.FORM_PARAM_FUNDING_ACCOUNT_ABA_ROUTING_NUMBER_INVALID, false, exception);
            }
            // The customer id is checked in every case; null path data records the error directly.
            if (fundAccts.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(fundAccts.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID,
                    true, exception);
            }
            else
            {
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
            }
            // All four query fields are checked together when query data exists, even though the
            // search branch only uses page size.
            if (fundAccts.GetQueryParamData() != null)
            {
                ValidationUtil.ValidatePageSize(fundAccts.GetQueryParamData().GetPageSize(), "page_size",
                    AppErrorCodes.PAGE_SIZE_INVALID, false, exception);
                ValidationUtil.ValidateFromIndex(fundAccts.GetQueryParamData().GetFromIndex(), "from_index",
                    AppErrorCodes.FROM_INDEX_INVALID, false, exception);
                ValidationUtil.ValidateToIndex(fundAccts.GetQueryParamData().GetToIndex(), "to_index",
                    AppErrorCodes.TO_INDEX_INVALID, false, exception);
                ValidationUtil.ValidateQueryId(fundAccts.GetQueryParamData().GetQueryId(), "query_id",
                    AppErrorCodes.QUERY_ID_INVALID, false, exception);

            }
            // The invocation context is checked last, but before the throw, so its errors join any
            // field errors already recorded.
            ValidationUtil.ValidateInvocationContext(fundAccts.GetInvocationContext(), exception);
            // With zero errors the exception is dropped and CallAPI runs.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }

    }
}
