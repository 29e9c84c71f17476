/*
 * Searches customers through the payments API, either with filter fields for a first request or
 * with a query id for a further page. Process calls Validate, which checks the optional form
 * filters, the paging fields and the invocation context. Validate collects all errors in one
 * LandefenApiException and throws it if any were found; only then does CallAPI run. CallAPI
 * chooses the endpoint from the data present, logs the response and converts it with
 * ResponseWrapper into a Customers object. Failures are rethrown as LandefenApiException with the
 * serialized request after CommonUtil.MaskData.
 */
using System;
using System.Net;
using System.Collections.Generic;
using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Handler.CustomerHandler
{
    public class RetrieveCustomersHandler
    {
        /// <summary>
        /// Logger named from the declaring type found by reflection and shared by all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public Customers Process(Customers customers)
        {
            log.Debug(m => m("Process method start "));
            Validate(customers);
            // Reached only if Validate returned without throwing.
            return CallAPI(customers);
        }

        private Customers CallAPI(Customers customers)
        {
            log.Debug(m => m("Call API Start "));
            Customers responseObject = null;
            ApiResponse<CustomersResponse> cusRes = null;
            // Serialized before the try block so that the catch branches can attach it to the
            // exception they throw.
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customers));

            try
            {
                // A non-empty query id takes precedence: the page endpoint receives only the query
                // id and the paging fields, and any form filters are ignored.
                if (customers.GetQueryParamData() != null && !ValidationUtil.IsEmpty(customers.GetQueryParamData().GetQueryId()))
                {
                    cusRes = APIFactory
                            .GetCustomerApi(customers)
                            .RetrieveCustomersPage(
                                customers.GetInvocationContext().GetChannel(),
                                customers.GetInvocationContext().GetClientKey(),
                                customers.GetInvocationContext().GetProduct().ToValue(),
                                TimeUtil.GetTimeStamp(),
                                customers.GetInvocationContext().GetIdempotentRequestKey(),
                                customers.GetInvocationContext().GetRequestor(),
                                customers.GetInvocationContext().GetRequestorType().ToValue(),
                                customers.GetQueryParamData().GetQueryId(),
                                RequestWrapper.WrapXOPAYHeaders(customers.GetInvocationContext().GetAttributes()),
                                customers.GetQueryParamData().GetPageSize(),
                                customers.GetQueryParamData().GetFromIndex(),
                                customers.GetQueryParamData().GetToIndex());
                }
                else if (customers.GetFormParamData() != null)
                {
                    // The filter endpoint is used only when form data exists; page size is passed
                    // only if query data holds a non-empty value.
                    string pageSize = null;
                    if (customers.GetQueryParamData() != null && !ValidationUtil.IsEmpty(customers.GetQueryParamData().GetPageSize()))
                    {
                        pageSize = customers.GetQueryParamData().GetPageSize();
                    }

                    // No path id is sent on this endpoint; the customer reference, ssn, email,
                    // account number and status set are passed as search values.
                    cusRes = APIFactory.GetCustomerApi(customers)
                            .RetrieveCustomers(
                                customers.GetInvocationContext().GetChannel(),
                                customers.GetInvocationContext().GetClientKey(),
                                customers.GetInvocationContext().GetProduct().ToValue(),
                                TimeUtil.GetTimeStamp(),
                                customers.GetInvocationContext().GetIdempotentRequestKey(),
                                customers.GetInvocationContext().GetRequestor(),
                                customers.GetInvocationContext().GetRequestorType().ToValue(),
                                RequestWrapper.WrapXOPAYHeaders(customers.GetInvocationContext().GetAttributes()),
                                pageSize,
                                customers.GetFormParamData().GetCustomerReference(),
                                customers.GetFormParamData().GetSsn(),
                                customers.GetFormParamData().GetEmail(),
                                customers.GetFormParamData().GetCustomerAccountNumber(),
                                GetStatusList(customers.GetFormParamData().GetCustomerStatus()));
                }

                // When there is neither a query id nor form data, no request is made, and cusRes
                // is still null when it is logged and passed to ResponseWrapper.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(cusRes))));

                responseObject = ResponseWrapper.WrapCustomersResponse(customers, cusRes);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // API client errors are converted using their HTTP response.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBody);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                throw new LandefenApiException(e.Message, requestBody, (int)HttpStatusCode.InternalServerError, e); // set as http status 500
            }

            log.Debug(m => m("Call API End "));

            return responseObject;
        }

        /// <summary>
        /// Maps the status set to string values. A null or empty set gives null, so no status
        /// filter is sent, while a set of three statuses gives three strings in enumeration order.
        /// </summary>
        private List<String> GetStatusList(HashSet<CustomerStatus> statusEnums)
        {
            List<String> statusList = null;
            if (statusEnums != null && statusEnums.Count > 0)
            {
                statusList = new List<string>();
                foreach (CustomerStatus status in statusEnums)
                {
                    statusList.Add(status.ToValue());
                }
            }
            return statusList;
        }

        private void Validate(Customers customers)
        {
            log.Debug(m => m("Validate Start "));
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customers));
            // Collects all field errors so that they are reported together.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", requestBody);

            // There is no path id to check here; form and query checks run only when their
            // containers exist, each with the flag false.
            if (customers.GetFormParamData() != null)
            {
                ValidationUtil.ValidateCustomerReference(customers.GetFormParamData().GetCustomerReference(), "customer_reference", AppErrorCodes.CUSTOMER_REFERENCE_INVALID, false, exception);

                ValidationUtil.ValidateCustomerAccountNumber(customers.GetFormParamData().GetCustomerAccountNumber(), "account_number", AppErrorCodes.FORM_PARAM_CUSTOMER_ACCOUNT_NUMBER_INVALID, false, exception);

                ValidationUtil.ValidateEmail(customers.GetFormParamData().GetEmail(), "email", AppErrorCodes.EMAIL_INVALID, false, exception);

                ValidationUtil.ValidateSsn(customers.GetFormParamData().GetSsn(), "ssn", AppErrorCodes.SSN_INVALID, false, exception);
            }

            if (customers.GetQueryParamData() != null)
            {
                ValidationUtil.ValidatePageSize(customers.GetQueryParamData().GetPageSize(), "page_size", AppErrorCodes.PAGE_SIZE_INVALID, false, exception);

                ValidationUtil.ValidateFromIndex(customers.GetQueryParamData().GetFromIndex(), "from_index", AppErrorCodes.FROM_INDEX_INVALID, false, exception);

                ValidationUtil.ValidateToIndex(customers.GetQueryParamData().GetToIndex(), "to_index", AppErrorCodes.TO_INDEX_INVALID, false, exception);

                ValidationUtil.ValidateQueryId(customers.GetQueryParamData().GetQueryId(), "query_id", AppErrorCodes.QUERY_ID_INVALID, false, exception);
            }

            ValidationUtil.ValidateInvocationContext(customers.GetInvocationContext(), exception);

            // Thrown only when at least one check added an error.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }
            log.Debug(m => m("Validate End "));
        }
    }
}
