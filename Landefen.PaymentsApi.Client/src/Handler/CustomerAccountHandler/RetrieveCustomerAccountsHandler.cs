/*
 * Lists a customer's accounts through the payments API, either as a first request or as a
 * follow-up page of an earlier result. Process runs Validate, which gathers errors for the
 * customer id, the optional account-number filter, the paging fields and the invocation context
 * into one LandefenApiException. It throws that exception if any errors exist and otherwise goes
 * on to CallAPI. CallAPI picks the page endpoint when a query id is present and the initial
 * retrieve endpoint otherwise, logs the server response and wraps it into CustomerAccounts.
 * Failures from either call are rethrown as LandefenApiException with the serialized request after
 * CommonUtil.MaskData.
 */
using System;
using System.Net;
using System.Collections.Generic;

using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Handler.CustomerAccountHandler
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly; Process is its only
    /// public method.
    /// </summary>
    class RetrieveCustomerAccountsHandler
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public CustomerAccounts Process(CustomerAccounts customerAccounts)
        {
            log.Debug(m => m("Process method start "));
            Validate(customerAccounts);
            return CallAPI(customerAccounts);
        }

        private CustomerAccounts CallAPI(CustomerAccounts customerAccts)
        {
            log.Debug(m => m("Call API Start "));
            CustomerAccounts responseObject = null;
            ApiResponse<CustomerAccountsResponse> cusAcctsRes = null;
            // Serialized before the try block so that both catch branches can include it in the
            // exception they throw.
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccts));
            try
            {
                // A non-empty query id means the caller is continuing an earlier result, so this
                // path sends page size, from index and to index; the account-number and status
                // filters are not sent.
                if (customerAccts.GetQueryParamData() != null && !ValidationUtil.IsEmpty(customerAccts.GetQueryParamData().GetQueryId()))
                {
                    // GetPathParamData is used here without a null check because Validate records
                    // an ID_CUSTOMER error and throws when it is null.
                    cusAcctsRes = APIFactory.GetCustomerAccountApi(customerAccts)
                            .RetrieveCustomerAccountsPage(
                                customerAccts.GetInvocationContext().GetChannel(),
                                customerAccts.GetInvocationContext().GetClientKey(),
                                customerAccts.GetInvocationContext().GetProduct().ToValue(),
                                TimeUtil.GetTimeStamp(),
                                customerAccts.GetInvocationContext().GetIdempotentRequestKey(),
                                customerAccts.GetInvocationContext().GetRequestor(),
                                customerAccts.GetInvocationContext().GetRequestorType().ToValue(),
                                customerAccts.GetPathParamData().GetIdCustomer(),
                                customerAccts.GetQueryParamData().GetQueryId(),
                                RequestWrapper.WrapXOPAYHeaders(customerAccts.GetInvocationContext().GetAttributes()),
                                customerAccts.GetQueryParamData().GetPageSize(),
                                customerAccts.GetQueryParamData().GetFromIndex(),
                                customerAccts.GetQueryParamData().GetToIndex());
                }
                else
                {
                    // Page size stays null unless query data exists and holds a non-empty value,
                    // so no page size is passed otherwise.
                    string pageSize = null;
                    if (customerAccts.GetQueryParamData() != null && !ValidationUtil.IsEmpty(customerAccts.GetQueryParamData().GetPageSize()))
                    {
                        pageSize = customerAccts.GetQueryParamData().GetPageSize();
                    }

                    // Form data is optional on this path; the null-conditional calls pass null
                    // filters when it is absent.
                    cusAcctsRes = APIFactory.GetCustomerAccountApi(customerAccts)
                            .RetrieveCustomerAccounts(
                                customerAccts.GetInvocationContext().GetChannel(),
                                customerAccts.GetInvocationContext().GetClientKey(),
                                customerAccts.GetInvocationContext().GetProduct().ToValue(),
                                TimeUtil.GetTimeStamp(),
                                customerAccts.GetInvocationContext().GetIdempotentRequestKey(),
                                customerAccts.GetInvocationContext().GetRequestor(),
                                customerAccts.GetInvocationContext().GetRequestorType().ToValue(),
                                customerAccts.GetPathParamData().GetIdCustomer(),
                                RequestWrapper.WrapXOPAYHeaders(customerAccts.GetInvocationContext().GetAttributes()),
                                pageSize,
                                customerAccts.GetFormParamData()?.GetCustomerAccountNumber(),
                                GetStatusList(customerAccts.GetFormParamData()?.GetCustomerAccountStatus()));
                }

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(cusAcctsRes))));

                responseObject = ResponseWrapper.WrapCustomerAccountsResponse(customerAccts, cusAcctsRes);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBody);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Non-API failures become status 500, with the original exception kept as the
                // inner exception.
                throw new LandefenApiException(e.Message, requestBody, (int)HttpStatusCode.InternalServerError, e);
            }

            log.Debug(m => m("Call API End "));

            return responseObject;
        }

        /// <summary>
        /// Converts the status filter set into its string values. A null or empty set yields null
        /// rather than an empty list, so no status filter is sent. For example, a set holding two
        /// statuses gives a two-item list in the set's enumeration order.
        /// </summary>
        private List<String> GetStatusList(HashSet<CustomerAccountStatus> statusEnums)
        {
            List<String> statusList = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                statusList = new List<string>();
                foreach (CustomerAccountStatus status in statusEnums)
                {
                    statusList.Add(status.ToValue());
                }
            }
            return statusList;
        }

        private void Validate(CustomerAccounts customerAccts)
        {
            log.Debug(m => m("Validate Start "));
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccts));
            // One exception collects every field error so that all problems are reported together.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", requestBody);

            if (customerAccts.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(customerAccts.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
            }
            else
            {
                // Without path data the customer id cannot be read, so it is recorded as invalid
                // directly.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
            }

            if (customerAccts.GetFormParamData() != null)
            {
                // Form and query fields are checked only when their containers exist, and each
                // check passes false where the customer id check passes true.
                ValidationUtil.ValidateCustomerAccountNumber(customerAccts.GetFormParamData().GetCustomerAccountNumber(), "account_number", AppErrorCodes.FORM_PARAM_CUSTOMER_ACCOUNT_NUMBER_INVALID, false, exception);
            }

            if (customerAccts.GetQueryParamData() != null)
            {
                ValidationUtil.ValidatePageSize(customerAccts.GetQueryParamData().GetPageSize(), "page_size", AppErrorCodes.PAGE_SIZE_INVALID, false, exception);

                ValidationUtil.ValidateFromIndex(customerAccts.GetQueryParamData().GetFromIndex(), "from_index", AppErrorCodes.FROM_INDEX_INVALID, false, exception);

                ValidationUtil.ValidateToIndex(customerAccts.GetQueryParamData().GetToIndex(), "to_index", AppErrorCodes.TO_INDEX_INVALID, false, exception);

                ValidationUtil.ValidateQueryId(customerAccts.GetQueryParamData().GetQueryId(), "query_id", AppErrorCodes.QUERY_ID_INVALID, false, exception);
            }

            ValidationUtil.ValidateInvocationContext(customerAccts.GetInvocationContext(), exception);

            // Thrown only when at least one check added an error.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }
    }
}
