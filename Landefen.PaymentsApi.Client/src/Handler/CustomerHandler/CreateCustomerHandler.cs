/*
 * Checks a new customer on the client side, sends it to the customer API, and turns the reply into
 * a Customer. Process runs Validate before CallAPI, so a request goes out only when no validation
 * error was recorded. Validate collects every field error into one exception instead of stopping
 * at the first. CallAPI builds the request body through GetBody, which copies each customer
 * account into a request item. Any failure during the call is rethrown as a LandefenApiException
 * that carries the masked request JSON.
 */
using Common.Logging;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Constant;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Swagger.Model;
using Landefen.PaymentsApi.Client.Util;
using System;
using System.Net;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Handler.CustomerHandler
{
    public class CreateCustomerHandler
    {
        /// <summary>
        /// The class keeps no per-instance state; this static logger is its only field.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger<CreateCustomerHandler>();

        public Customer Process(Customer customer)
        {
            log.Debug(m => m("Process method start "));

            // Validate throws when any check records an error, so CallAPI only sees input that
            // passed every client-side check.
            Validate(customer);

            return CallAPI(customer);
        }
        
        private Customer CallAPI(Customer customer)
        {
            log.Debug(m => m("Call API Start "));

            Customer customerResponse = null;

            // The masked request JSON is built before the try block so that both catch clauses can
            // attach it to the exception they throw.
            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));

            try { 

                // Header values come from the invocation context, and EnumUtil.ToValue turns
                // product and requestor type into strings. The timestamp is taken at the moment of
                // the call.
                ApiResponse<CustomerResponse> cusRes = APIFactory.GetCustomerApi(customer).CreateCustomer(
                        customer.GetInvocationContext().GetChannel(), customer.GetInvocationContext().GetClientKey(),
                        EnumUtil.ToValue(customer.GetInvocationContext().GetProduct()), TimeUtil.GetTimeStamp(),
                        customer.GetInvocationContext().GetIdempotentRequestKey(), customer.GetInvocationContext().GetRequestor(),
                        EnumUtil.ToValue(customer.GetInvocationContext().GetRequestorType()),
                        GetBody(customer), RequestWrapper.WrapXOPAYHeaders(customer.GetInvocationContext().GetAttributes()));

                // The response is masked before it is logged at Info level, in the same way as the
                // request text.
                log.Info(m => m("Server Response :: " + CommonUtil.MaskData(JsonConvert.SerializeObject(cusRes))));

                customerResponse = ResponseWrapper.WrapCustomerResponse(customer, cusRes);
                    }
                    catch (ApiException e)
                    {
                        log.Error(e.Message, e);
                        // Errors from the API layer are rebuilt by ConstructFromHttpResponse from
                        // the ApiException and the masked request.
                        throw LandefenApiException.ConstructFromHttpResponse(e, rqString);
                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message, e);
                        // Any other failure, including one thrown while wrapping the response,
                        // becomes a LandefenApiException with status 500 and the original as its
                        // inner exception. This clause must stay below the ApiException clause,
                        // because C# rejects a general catch placed before a more specific one.
                        throw new LandefenApiException(e.Message,rqString,(int)HttpStatusCode.InternalServerError, e);
                    }                

            log.Debug(m => m("Call API End "));

            return customerResponse;

            }
        

        /// <summary>
        /// Builds the request body. If the accounts container or its list is null, it sends an
        /// empty account list rather than throwing. Through Process, ValidateCustomerAccounts
        /// records an error for that case first.
        /// </summary>
        private CreateCustomerRequest GetBody(Customer customer)
        {
            var customerAccountRequests = new List<CreateCustomerAccountRequest>();

            if(customer.GetCustomerAccounts() != null && customer.GetCustomerAccounts().GetList() != null)
            {
                foreach(CustomerAccount customerAccount in customer.GetCustomerAccounts().GetList())
                {
                    // Arguments are positional, so their order must match the
                    // CreateCustomerAccountRequest constructor. Addresses go through
                    // RequestWrapper.WrapAddress.
                    CreateCustomerAccountRequest request= new CreateCustomerAccountRequest(customerAccount.GetAccountHolderName(), customerAccount.GetNickname(), RequestWrapper.WrapAddress(customerAccount.GetAddress()), customerAccount.GetCustomerAccountReference(),
                    customerAccount.GetAccountNumber(), customerAccount.GetCurrentBalance(), customerAccount.GetCurrentStatementBalance(),
                    customerAccount.GetMinimumPaymentDue(), customerAccount.GetPastAmountDue(), customerAccount.GetPaymentDueDate(),
                    customerAccount.GetStatementDate(), customerAccount.GetCustomFields());

                    customerAccountRequests.Add(request);
                }

            }
            
            // A null gender stays null and is never handed to EnumUtil.ToValue.
            String gender = customer.GetGender() != null ? EnumUtil.ToValue(customer.GetGender()) : null;

            // The customer fields are also positional and must follow the CreateCustomerRequest
            // parameter order, with the account list first and the wrapped address and custom
            // fields last.
            return new CreateCustomerRequest(customerAccountRequests, customer.GetComments(),
                customer.GetCustomerReference(), customer.GetFirstName(), customer.GetLastName(), customer.GetMiddleName(), gender, 
                customer.GetDateOfBirth(), customer.GetSsn(), customer.GetLocale(), customer.GetEmail(),
                customer.GetHomePhone(), customer.GetWorkPhone(), customer.GetMobilePhone(), RequestWrapper.WrapAddress(customer.GetAddress()), customer.GetCustomFields());
        }

        /// <summary>
        /// Customer fields are checked first and the invocation context second. Both write into the
        /// same exception, so one throw reports every problem found.
        /// </summary>
        private void Validate(Customer customer)
        {
            log.Debug(m => m("Validate Start "));

            String rqString = CommonUtil.MaskData(JsonConvert.SerializeObject(customer));
            // This exception only accumulates errors here. It is thrown only if at least one error
            // was added.
            LandefenApiException exception = new LandefenApiException("Client Side Validation Failure.",rqString);

            ValidateCustomer(customer, exception);

            ValidationUtil.ValidateInvocationContext(customer.GetInvocationContext(), exception);

            if (exception.GetErrors().Count > 0)
            {
                throw exception;
            }

            log.Debug(m => m("Validate End "));
        }

        private void ValidateCustomer(Customer customer, LandefenApiException exception)
        {
            ValidationUtil.ValidateCustomerData(customer, exception);
                           
            // The labels are the snake_case field names reported back in errors. The flag argument
            // is false for the reference and true for the last name.
            ValidationUtil.ValidateCustomerReference(customer.GetCustomerReference(), "customer_reference", AppErrorCodes.CUSTOMER_REFERENCE_INVALID, false, exception);
            
            ValidationUtil.ValidateLastName(customer.GetLastName(), "last_name", AppErrorCodes.LAST_NAME_INVALID, true, exception);

            ValidateCustomerAccounts(customer.GetCustomerAccounts(),exception);
        }

        private void ValidateCustomerAccounts(CustomerAccounts custAccts, LandefenApiException exception)
        {
            // Accounts are checked only when the list exists and has at least one entry.
            if (custAccts != null && custAccts.GetList() != null && custAccts.GetList().Count > 0)
            {
                int index = 0;
                
                foreach (CustomerAccount custAcct in custAccts.GetList())
                {
                    // The index starts at 0 and is post-incremented, so the second account's
                    // holder name is reported as "customer_accounts[1].account_holder_name".
                    String labelPrefix = "customer_accounts[" + index++ + "].";
                    ValidateCustomerAccount(custAcct, labelPrefix, exception);
                }
            }
            else {
                // A missing or empty account list records ERROR_SEGMENT_MISSING, so a customer
                // with no accounts never reaches the API through Process.
                exception.AddFieldErrorAndResponseCodes("customer_accounts", AppErrorCodes.ERROR_SEGMENT_MISSING);
            }

        }

        /// <summary>
        /// baseName already ends with a dot, so field names are appended to it directly.
        /// </summary>
        private void ValidateCustomerAccount(CustomerAccount custAcct, String baseName, LandefenApiException exception)
        {
            ValidationUtil.ValidateAccountHolderName(custAcct.GetAccountHolderName(), baseName + "account_holder_name", AppErrorCodes.CUSTOMER_ACCOUNT_HOLDER_NAME_INVALID, true, exception);
            
            ValidationUtil.ValidateCustomerAccountData(custAcct, baseName, exception);
        }
    }
}
