/*
 * Updates a customer and, optionally, its accounts through the payments API. Process calls
 * Validate, which checks the customer id, the customer fields, each listed account and the
 * invocation context. All errors are gathered in one LandefenApiException, which is thrown only if
 * any exist. CallAPI then builds the request body with GetBody and sends it with the context
 * values, a fresh timestamp and the customer id. It logs the response and wraps it into a
 * Customer. Failures are rethrown as LandefenApiException carrying the serialized request after
 * CommonUtil.MaskData.
 */
using System;
using System.Net;
using Common.Logging;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Handler.CustomerHandler
{
    public class UpdateCustomerHandler
    {
        /// <summary>
        /// Logger named from the declaring type found by reflection and shared by all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public Customer Process(Customer customer)
        {
            log.Debug(m => m("Process method start "));
            Validate(customer);
            return CallAPI(customer);
        }

        private Customer CallAPI(Customer customer)
        {
            log.Debug(m => m("Call API Start "));
            Customer responseObject = null;
            // Serialized before the try block so that the catch branches can attach it to the
            // exception they throw.
            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));

            try
            {
                // GetPathParamData is read without a null check because Validate throws when it is
                // null.
                ApiResponse<CustomerResponse> cusRes = APIFactory.GetCustomerApi(customer).UpdateCustomer(
                                    customer.GetInvocationContext().GetChannel(),
                                    customer.GetInvocationContext().GetClientKey(),
                                    customer.GetInvocationContext().GetProduct().ToValue(),
                                    TimeUtil.GetTimeStamp(),
                                    customer.GetInvocationContext().GetIdempotentRequestKey(),
                                    customer.GetInvocationContext().GetRequestor(),
                                    customer.GetInvocationContext().GetRequestorType().ToValue(),
                                    customer.GetPathParamData().GetIdCustomer(),
                                    GetBody(customer),
                                    RequestWrapper.WrapXOPAYHeaders(customer.GetInvocationContext().GetAttributes()));

                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(cusRes))));

                responseObject = ResponseWrapper.WrapCustomerResponse(customer, cusRes);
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
        /// Maps the model onto the request types, turning each optional enum value into its string
        /// form, or into null when it is unset.
        /// </summary>
        private UpdateCustomerRequest GetBody(Customer customer)
        {
            string status = null;
            // The list is always created, so a customer without accounts sends an empty list
            // rather than null.
            List<UpdateCustomerAccountRequest> custAcctRequestList = new List<UpdateCustomerAccountRequest>();
            if (customer.GetCustomerAccounts() != null && customer.GetCustomerAccounts().GetList() != null)
            {
                foreach (CustomerAccount custAcct in customer.GetCustomerAccounts().GetList())
                {
                    // The status variable is reused: it is set for each account here, then
                    // overwritten with the customer's own status further down.
                    status = custAcct.GetStatus().HasValue ? custAcct.GetStatus().ToValue() : null;
                    // Addresses are converted with RequestWrapper.WrapAddress both for the
                    // accounts and for the customer.
                    UpdateCustomerAccountRequest request = new UpdateCustomerAccountRequest(
                        custAcct.GetAccountHolderName(), custAcct.GetNickname(), RequestWrapper.WrapAddress(custAcct.GetAddress()),
                        custAcct.GetCustomerAccountReference(), custAcct.GetAccountNumber(), custAcct.GetCurrentBalance(),
                        custAcct.GetCurrentStatementBalance(), custAcct.GetMinimumPaymentDue(), custAcct.GetPastAmountDue(),
                        custAcct.GetPaymentDueDate(), custAcct.GetStatementDate(), custAcct.GetCustomFields(), status);
                    custAcctRequestList.Add(request);
                }
            }

            // Gender and status become null when the customer leaves them unset.
            string gender = customer.GetGender().HasValue ? customer.GetGender().ToValue() : null;

            status = customer.GetStatus().HasValue ? customer.GetStatus().ToValue() : null;

            return new UpdateCustomerRequest(customer.GetFirstName(), customer.GetLastName(),
                customer.GetMiddleName(), gender, customer.GetDateOfBirth(), customer.GetSsn(), customer.GetLocale(),
                customer.GetEmail(), customer.GetHomePhone(), customer.GetWorkPhone(), customer.GetMobilePhone(),
                RequestWrapper.WrapAddress(customer.GetAddress()), customer.GetCustomFields(), status, 
                custAcctRequestList, customer.GetComments());
        }

        private void Validate(Customer customer)
        {
            log.Debug(m => m("Validate Start "));

            string requestBody = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));

            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.", requestBody);

            // Without path data the customer id is recorded as invalid directly instead of being
            // checked.
            if (customer.GetPathParamData() != null)
                ValidationUtil.ValidateId(customer.GetPathParamData().GetIdCustomer(), "ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID, true, exception);
            else
                exception.AddFieldErrorAndResponseCodes("ID_CUSTOMER", AppErrorCodes.ID_CUSTOMER_INVALID);

            // Customer and account checks add to the same exception before the invocation context
            // is checked.
            ValidateCustomer(customer, exception);

            ValidationUtil.ValidateInvocationContext(customer.GetInvocationContext(), exception);

            // Thrown only when at least one error was collected.
            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }

        private void ValidateCustomer(Customer customer, LandefenApiException exception)
        {
            ValidationUtil.ValidateCustomerData(customer, exception);

            // Last name is checked with the flag false, whereas the id check above passes true.
            ValidationUtil.ValidateLastName(customer.GetLastName(), "last_name", AppErrorCodes.LAST_NAME_INVALID, false, exception);

            ValidateCustomerAccounts(customer.GetCustomerAccounts(), exception);
        }

        private void ValidateCustomerAccounts(CustomerAccounts custAccts, LandefenApiException exception)
        {
            // A null or empty account list adds no errors.
            if (custAccts != null && custAccts.GetList() != null && custAccts.GetList().Count > 0)
            {
                int idx = 0;
                foreach (CustomerAccount custAcct in custAccts.GetList())
                {
                    // Prefixes each account's field names with its position. For example, the
                    // second account's holder name is reported as
                    // customer_accounts[1].account_holder_name.
                    string baseName = "customer_accounts[" + idx + "].";
                    ValidateCustomerAccount(custAcct, baseName, exception);
                    idx++;
                }
            }
        }

        /// <summary>
        /// Runs the holder-name check and then the remaining account checks under the same prefix.
        /// </summary>
        private void ValidateCustomerAccount(CustomerAccount custAcct, string baseName, LandefenApiException exception)
        {
            ValidationUtil.ValidateAccountHolderName(custAcct.GetAccountHolderName(), baseName + "account_holder_name", AppErrorCodes.CUSTOMER_ACCOUNT_HOLDER_NAME_INVALID, false, exception);

            ValidationUtil.ValidateCustomerAccountData(custAcct, baseName, exception);
        }
    }
}
