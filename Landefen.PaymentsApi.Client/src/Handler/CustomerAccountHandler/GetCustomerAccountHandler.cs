/*
 * Fetches one customer account from the payments API after checking the request on the client
 * side. Process runs Validate first. Validate gathers every field problem into one
 * LandefenApiException and throws it only if any were found, so CallAPI is reached only after the
 * customer id, the customer account id and the invocation context have passed those checks.
 * CallAPI sends the context values, a fresh timestamp and both path ids, logs the response and
 * turns it into a CustomerAccount through ResponseWrapper. Any failure during the call surfaces as
 * a LandefenApiException that carries the serialized request after CommonUtil.MaskData.
 */
using System;
using System.Net;
using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Handler.CustomerAccountHandler
{
    public class GetCustomerAccountHandler
    {
        /// <summary>
        /// One logger per class, named from the declaring type found by reflection and shared by
        /// all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public CustomerAccount Process(CustomerAccount customerAccount)
        {
            log.Debug(m => m("Process method start "));
            Validate(customerAccount);
            return CallAPI(customerAccount);
        }

        private CustomerAccount CallAPI(CustomerAccount customerAccount)
        {
            log.Debug(m => m("Call API Start "));
            // Built before the try block so that both catch branches can attach it to the
            // exception they throw.
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccount));
            CustomerAccount responseObject = null;

            try
            {
                ApiResponse<CustomerAccountResponse> custAcctRes = APIFactory.GetCustomerAccountApi(customerAccount)
                            .GetCustomerAccount(
                                customerAccount.GetInvocationContext().GetChannel(),
                                customerAccount.GetInvocationContext().GetClientKey(),
                                customerAccount.GetInvocationContext().GetProduct().ToValue(),
                                TimeUtil.GetTimeStamp(),
                                customerAccount.GetInvocationContext().GetIdempotentRequestKey(),
                                customerAccount.GetInvocationContext().GetRequestor(),
                                customerAccount.GetInvocationContext().GetRequestorType().ToValue(),
                                customerAccount.GetPathParamData().GetIdCustomerAccount(),
                                customerAccount.GetPathParamData().GetIdCustomer(),
                                RequestWrapper.WrapXOPAYHeaders(customerAccount.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(custAcctRes))));

                responseObject = ResponseWrapper.WrapCustomerAccountResponse(customerAccount, custAcctRes);
            }
            catch (ApiException e)
            {
                log.Error(e.Message, e);
                // Errors reported by the generated API client are converted using the data from
                // their HTTP response.
                throw LandefenApiException.ConstructFromHttpResponse(e, requestBody);
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                // Any other failure, including one raised while wrapping the response, is reported
                // as status 500, with the original exception kept as the inner exception.
                throw new LandefenApiException(e.Message, requestBody, (int)HttpStatusCode.InternalServerError, e);// set as http status 500;
            }

            log.Debug(m => m("Call API End "));

            return responseObject;
        }

        private void Validate(CustomerAccount customerAccount)
        {
            log.Debug(m => m("Validate Start "));
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customerAccount));
            // A single exception collects every validation error, so the caller sees all problems
            // at once rather than only the first one.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", requestBody);

            if (customerAccount.GetPathParamData() != null)
            {
                ValidationUtil.ValidateId(customerAccount.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);

                ValidationUtil.ValidateId(customerAccount.GetPathParamData().GetIdCustomerAccount(), "ID_CUSTOMER_ACCOUNT", AppErrorCodes.ID_CUSTOMER_ACCOUNT_INVALID, true, exception);
            }
            else
            {
                // Without path parameters neither id can be read, so both are recorded as invalid
                // directly.
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER_ACCOUNT", AppErrorCodes.ID_CUSTOMER_ACCOUNT_INVALID);
            }

            ValidationUtil.ValidateInvocationContext(customerAccount.GetInvocationContext(), exception);

            // Thrown only when at least one error was added; otherwise the exception object is
            // simply discarded.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }
    }
}
